/*
 * Draws a line that grows from a start point along a direction until it reaches 20 units, then
 * fades out. When no line is running and the Fire1 axis is positive, Update starts one at the
 * origin heading along +x and extends its end point each frame. FadeLine runs a coroutine that
 * lowers the alpha and then clears both flags, so a new line can begin.
 */
using UnityEngine;
using System.Collections;

public class SnipeLine : MonoBehaviour {

	// 將線段draw在遊戲畫面上
    public LineRenderer line;
    public bool isFadeOut=false;
    public Color startColor;

	private float MAX_LINE_DISTANCE = 20f;


    private float m_speed;
    public bool m_bTrigger=false;
    public Vector3 m_startPositon;
    public Vector3 m_currentPosition;
    public Vector3 m_direction;

	public void InitSnipeLine(Vector3 _position,Vector3 _direction,float _speed)
	{
        // Both ends start at the same point, so the line begins with zero length and full opacity.
        m_startPositon = m_currentPosition =_position;
        line.SetPosition(0, _position);
        line.SetPosition(1, _position);
        startColor.a = 1f;
        line.SetColors(startColor, startColor);

        m_speed = _speed;
        m_direction = _direction;

        m_bTrigger = true;
		
    }

    private void Update()
    {
        if (!m_bTrigger&& SimInput.GetAxis("Fire1") > 0)
        {
            InitSnipeLine(Vector3.zero, new Vector3(1, 0, 0), 150.0f);
        }

        if (m_bTrigger && !isFadeOut)
        {
            // Line 是否超出邊界
            float d = Vector3.Distance(m_startPositon, m_currentPosition);
            // At speed 150 the end reaches 20 units in about 0.13 seconds, and the last step can
            // carry it slightly past 20.
            if (d >= MAX_LINE_DISTANCE)
            {
                FadeLine();
                return;
			}
            // 更新 Line 
            m_currentPosition += Time.deltaTime * m_speed * m_direction;
            line.SetPosition(1, m_currentPosition);
        }
    }

    public void FadeLine()
    {
        // Keeps a second fade coroutine from starting while one is already running.
        if (isFadeOut)
			return;
		StartCoroutine(LineFadeOut());
	}

    IEnumerator LineFadeOut()
    {
        isFadeOut = true;
        startColor.a = 1f;
        // Runs 0.25 seconds' worth of fixed steps and removes 4 × the step from the alpha each
        // time. At a step of 0.02 that is 12 steps of 0.08 each, which leaves the alpha near 0.04.
        for (int i = 0; i < (int)(0.25 / Time.fixedDeltaTime); i++)
        {
            startColor.a -= 4f * Time.fixedDeltaTime;
            line.SetColors(startColor, startColor);
            yield return new WaitForFixedUpdate();
        }
        isFadeOut = false;
        m_bTrigger = false;
    }

}
