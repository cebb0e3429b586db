/*
 * Small shared helpers: a random sign, percentage and mm:ss text, ID and street-ID mapping, a
 * price check against the running gold and gem totals, a date stamp, and a debug-rectangle call on
 * the main camera's ShowFPS component. TransformExtension adds Transform extensions for showing
 * one child, moving along one axis, reparenting and clearing children. None of these keep state of
 * their own.
 */
using UnityEngine;

public static class Util
{    
    public static int RandomSign
    {
        get
        {
            // Random.value covers 0 to 1, so each sign comes up about half the time, and 0 is
            // never returned.
            return UnityEngine.Random.value < 0.5f ? -1 : 1;
        }
    }

    public static string ToPercentage(float f)
    {
        // Casting to int truncates toward zero, so 0.456f gives "45%" and 1.5f gives "150%".
        return (int)(f * 100) + "%";
    }

    public static string ToTimeMinutes(float seconds)
    {
        // For 125.7 seconds: minutes is 2 and the remainder 5.7 truncates to 5, giving "02:05". D2
        // pads to two digits, but minutes of 100 or more print in full.
        int minutes = (int)(seconds / 60);
        int secondsF = (int)(seconds % 60);
        return string.Format("{0:D2}:{1:D2}",minutes,secondsF);
    }

    public static int GetOriginalID(int currentID)
    {
        // 1..99 pass through and larger IDs drop their last two digits, so 1203 gives 12. Zero,
        // negatives and exactly 100 reach the error branch.
        if (currentID > 0 && currentID < 100)
        {
            return currentID;
        }
        else if (currentID > 100)
        {
            return currentID / 100;
        }
        else
        {
            Debug.LogError("Error ID" + currentID);
            return -1;  // error
        }
    }

    public static bool CanBuy(int Gold, int Gem)
    {
        // A nonzero gold price wins, and the gem price is then not checked at all; with both
        // prices 0 the item counts as affordable.
        if (Gold != 0)
        {
            return GameRunningData.Instance.GoldSize >= Gold;
        }
        else if (Gem != 0)
        {
            return GameRunningData.Instance.GemSize >= Gem;
        }
        else
        {
            return true;
        }
    }

    public static int GetStreetID(int streetID, int flag)
    {
        int convertStreetID = 0;
        // Streets 1 to 3 each split into two consecutive IDs: flag 0 picks the even one and any
        // other flag the odd one, so street 2 with flag 1 gives 3. Other street IDs come back
        // unchanged.
        switch (streetID)
        {   
            case 1:
                convertStreetID = flag == 0 ? 0 : 1;
                break;
            case 2:
                convertStreetID = flag == 0 ? 2 : 3;
                break;
            case 3:
                convertStreetID = flag == 0 ? 4 : 5;
                break;
            default:
                convertStreetID = streetID;
                break;
        }
        return convertStreetID;
    }


    public static int GetCurrentTime()
    {            

        // Uses the server clock when a ServerTime instance exists, else the device clock. The
        // yyyyMMdd digits form an integer that sorts in the same order as the dates.
        if (ServerTime.m_pIns == null)
        {
          return int.Parse(System.DateTime.Now.ToString("yyyyMMdd"));
        }else{
            return int.Parse(ServerTime.m_pIns.GetTime().ToString("yyyyMMdd"));    
        }
    }

    public static void ShowRect(Vector3 position, Vector2 xRange, Vector2 yRange)
    {
        // Needs Camera.main to exist and to carry a ShowFPS component.
        Camera.main.gameObject.GetComponent<ShowFPS>().ShowRect(position, xRange, yRange);
    }
    public static void ShowRect(Vector3 position, Range xRange, Range yRange)
    {
        // Range min and max are packed into a Vector2's x and y.
        ShowRect(position, new Vector2(xRange.min, xRange.max),
            new Vector2(yRange.min, yRange.max));
    }
}

/// <summary>
/// Extension methods on Transform, each acting on the transform passed as the first argument.
/// </summary>
public static class TransformExtension
	{
		/// <summary>
		/// Sets active a child of the transform passed as the first argument regarding the index on the second
		/// </summary>
		public static Transform SetChildActive(this Transform t, int index = -1)
		{
			Transform activeChild = null;
	
			// Every child other than the one at index is deactivated, so the default -1 or any
			// out-of-range index hides all children and returns null.
			for (int i = 0; i < t.childCount; i++)
			{
				GameObject child = t.GetChild(i).gameObject;
	
				if (i == index)
				{
					child.SetActive(true);
					activeChild = child.transform;
				}
				else
				{
					child.SetActive(false);
				}
			}
	
			return activeChild;
		}
		
		public static Transform SetChildActive(this Transform t, string childName)
		{
			Transform activeChild = null;
			
			for (int i = 0; i < t.childCount; i++)
			{
				GameObject child = t.GetChild(i).gameObject;
				
				// Every child whose name matches is activated and the last such child is returned;
				// with no match all children are hidden and null comes back.
				if (child.name.Equals(childName))
				{
					child.SetActive(true);
					activeChild = child.transform;
				}
				else
				{
					child.SetActive(false);
				}
			}
			
			return activeChild;
		}

		public static void SetX(this Transform t, float x)
		{
			// Writes the world position, not localPosition, and keeps the other two axes.
			t.position = new Vector3(x, t.position.y, t.position.z);
		}
		
		public static void SetY(this Transform t, float y)
		{
			t.position = new Vector3(t.position.x, y, t.position.z);
		}
		
		public static void AttachChild(this Transform t, Transform child, bool keepLocals = false)
		{
			if (keepLocals)
			{
				// Assigning parent keeps the child's world pose, so its local values change.
				// Saving them first and writing them back afterwards keeps the same local offset
				// under the new parent.
				Vector3 pos = child.localPosition;
				Quaternion rot = child.localRotation;
				Vector3 scale = child.localScale;
				
				child.parent = t;
				
				child.localPosition = pos;
				child.localRotation = rot;
				child.localScale = scale;
			}
			else
			{
				child.parent = t;
			}
		}
		
		public static void DestroyAllChild(this Transform t)
		{
			for (int i = 0; i < t.childCount; i++)
			{
                // Object.Destroy takes effect at the end of the frame, so childCount does not
                // shrink during the loop and each child is visited. The children are still present
                // right after this returns.
                Object.Destroy(t.GetChild(i).gameObject);
			}
		}
	} 
