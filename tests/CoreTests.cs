/*
 * Checks the shared helpers outside battle: CSV tables built from text or through DataManager, DES
 * text encryption, slot-tier odds, Util formatting and ID helpers, Transform extensions, the
 * object pool, virtual input buttons, timed UI effects, depth by height and the SMS payment
 * channel. Most tests open a Battle for its reset state and captured console.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each CsvColumn property reads the column of its own name, or of HeaderName when given; Icon is
/// loaded as a resource at "Icons/" plus the cell text.
/// </summary>
public class TableRow
{
	[CsvColumn] public int Id { get; set; }
	[CsvColumn] public float Speed { get; set; }
	[CsvColumn] public bool Boss { get; set; }
	[CsvColumn(HeaderName = "Title")] public string Name { get; set; }
	[CsvColumn] public Item_Type Kind { get; set; }
	[CsvColumn] public int[] Drops { get; set; }
	[CsvColumn(PathPrefix = "Icons/", IsResource = true)] public Sprite Icon { get; set; }
}

public class CoreTests
{
	/// <summary>
	/// Two data rows; "3,4" in double quotes and 'Big, bad' in single quotes each stay one cell,
	/// and the second row's Icon is empty.
	/// </summary>
	const string Table = "Id,Speed,Boss,Title,Kind,Drops,Icon\n1,1.5,true,Walker,Gem,\"3,4\",walker\n2,2,false,'Big, bad',AK,5,\n";

	[Fact]
	public void TablesReadRowsByTypeAndId()
	{
		using (new Battle())
		{
			Sprite icon = new Sprite();
			Resources.Add("Icons/walker", icon);
			// GetObject takes an Id value, while GetRow and GetCell count data rows from 0 without
			// the header, so GetCell(3, 1) is the second row's Title.
			CsvData<TableRow> table = new CsvData<TableRow>(Table, "Id");
			TableRow walker = table.GetObject(1);
			Assert.Equal(new object[] { 1.5f, true, "Walker", Item_Type.Gem, icon }, new object[] { walker.Speed, walker.Boss, walker.Name, walker.Kind, walker.Icon });
			Assert.Equal(new[] { 3, 4 }, walker.Drops);
			Assert.Null(table.GetObject(2).Icon);
			Assert.Equal("Big, bad", table.GetCell(3, 1));
			Assert.Equal(2, table.Length);
			Assert.Equal("2", table.GetRow(1)[0]);
			Assert.All(Enumerable.Range(0, 20), i => Assert.NotNull(table.RandomObject()));
			// ParseMatrix drops the first row and the first column, leaving the single row 5, 6.
			Assert.Equal(new[] { 5, 6 }, CsvData<int>.ParseMatrix("x,a,b\ny,5,6\n")[0]);
			Assert.Equal(30, DataManager.Weapons.GetObject(201).AmmoCapacity);
			Assert.Equal(0.2f, DataManager.Heroes.GetObject(4).SkillParameter);
			Assert.Equal("Prefab/Zombies/Runner", DataManager.Zombies.GetObject(2).PrefabPath);
		}
	}

	[Fact]
	public void TablesRefuseEmptyNumbersAndMissingResources()
	{
		using (new Battle())
		{
			// An empty numeric cell throws rather than reading 0, and a missing resource throws
			// naming its full path.
			Assert.Throws<UnityException>(() => new CsvData<TableRow>("Id,Speed,Boss\n1,,true\n"));
			Exception missing = Assert.Throws<UnityException>(() => new CsvData<TableRow>("Id,Icon\n1,none\n"));
			Assert.Contains("Icons/none", missing.Message);
		}
	}

	[Fact]
	public void SavedTextRoundTripsAndShortKeyGivesError()
	{
		// DES takes an 8-byte key, as "key12345" is; a 5-character key returns a message about the
		// length instead of throwing.
		string secret = PGText.EncryptDES("gold=1500", "key12345");
		Assert.NotEqual("gold=1500", secret);
		Assert.Equal("gold=1500", PGText.DecryptDES(secret, "key12345"));
		Assert.Contains("length", PGText.EncryptDES("gold", "short"));
	}

	[Fact]
	public void SlotTiersFollowEachPoolsOdds()
	{
		// Seed 7 makes the draws repeatable: pool 0 gives tier 3 about 35% of the time, pool 1
		// about 0.5%, and every tier lies in 1 to 9.
		UnityEngine.Random.InitState(7);
		int[] personal = Enumerable.Range(0, 20000).Select(i => SlotUtils.GetWhich(0)).ToArray();
		Assert.InRange(personal.Count(t => t == 3) / 20000f, 0.33f, 0.37f);
		Assert.InRange(Enumerable.Range(0, 20000).Count(i => SlotUtils.GetWhich(1) == 3) / 20000f, 0.002f, 0.008f);
		Assert.All(personal, t => Assert.InRange(t, 1, 9));
		Assert.Equal(new[] { 3, 5, 6 }, Enumerable.Range(0, 2000).Select(i => SlotUtils.GetWhichFirstTwoTimes(1)).Distinct().OrderBy(t => t));
		Assert.Equal(-1, SlotUtils.GetWhich(3));
		Assert.Equal(-1, SlotUtils.GetWhichFirstTwoTimes(-1));
	}

	[Fact]
	public void UtilHelpers()
	{
		using (Battle battle = new Battle())
		{
			// Fractions are dropped: 12.9% shows as 12, and 125.7 s as 2 minutes 5 seconds.
			Assert.Equal("12%", Util.ToPercentage(0.129f));
			Assert.Equal("02:05", Util.ToTimeMinutes(125.7f));
			Assert.Equal(new[] { 5, 3, -1 }, new[] { Util.GetOriginalID(5), Util.GetOriginalID(305), Util.GetOriginalID(0) });
			Assert.Contains("Error ID0", battle.Output);
			Assert.Equal(new[] { 2, 3, 7 }, new[] { Util.GetStreetID(2, 0), Util.GetStreetID(2, 1), Util.GetStreetID(7, 0) });
			GameRunningData.Instance.GoldSize = 100;
			Assert.True(Util.CanBuy(100, 999));
			Assert.False(Util.CanBuy(0, 1));
			Assert.True(Util.CanBuy(0, 0));
			// Without a ServerTime instance the local date is used; one built with a fixed date
			// takes over, and it is cleared afterwards so later tests see local time.
			ServerTime.m_pIns = null;
			Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), Util.GetCurrentTime());
			new ServerTime(new DateTime(2020, 2, 29, 12, 0, 0));
			Assert.Equal(20200229, Util.GetCurrentTime());
			ServerTime.m_pIns = null;
			// Around (1, 1) with x from -1 to 2 and y from 0 to 1, the bottom edge runs from x 0
			// to 3 at y 1; four lines are drawn in all.
			Util.ShowRect(new Vector3(1, 1), new Range { min = -1, max = 2 }, new Range { min = 0, max = 1 });
			Assert.Contains("Line (0.00, 1.00, 0.00) - (3.00, 1.00, 0.00)", battle.Output);
			Assert.Equal(4, battle.Output.Split('\n').Count(l => l.StartsWith("Line")));
			Assert.Contains(Util.RandomSign, new[] { -1, 1 });
		}
	}

	[Fact]
	public void TransformExtensionMovesAndSwitchesChildren()
	{
		using (new Battle())
		{
			Transform root = new GameObject("root").transform;
			root.position = new Vector3(10, 0);
			Transform a = new GameObject("a").transform, b = new GameObject("b").transform;
			a.position = new Vector3(12, 0);
			b.localPosition = new Vector3(1, 1);
			// Without the flag the world position is kept, so a at 12 under root at 10 gets local
			// 2; with true the local (1, 1) is kept and b lands at world 11.
			root.AttachChild(a);
			root.AttachChild(b, true);
			Assert.Equal(2, a.localPosition.x);
			Assert.Equal(11, b.position.x);
			// By index or by name, that child is activated, the others deactivated, and it is
			// returned.
			Assert.Equal(b, root.SetChildActive(1));
			Assert.False(a.gameObject.activeSelf);
			Assert.Equal(a, root.SetChildActive("a"));
			Assert.False(b.gameObject.activeSelf);
			root.SetX(3);
			root.SetY(4);
			Assert.Equal(new Vector3(3, 4), root.position);
			root.DestroyAllChild();
			// Children stay until the next step, so removal is deferred.
			Assert.Equal(2, root.childCount);
			Host.Step(0.1f);
			Assert.Equal(0, root.childCount);
		}
	}

	[Fact]
	public void PoolBorrowsGrowsTakesBackAndWarns()
	{
		using (Battle battle = new Battle())
		{
			GameObject prefab = Battle.Asset("Prefab/Effect/Hit");
			prefab.AddComponent<PlayOnceAnimation>();
			GameObjectPool pool = new GameObjectPool("Prefab/Effect/Hit");
			GameObject first = pool.Borrow(), second = pool.Borrow();
			Assert.NotSame(first, second);
			Assert.Equal(2, pool.BorrowedCount);
			first.GetComponent<PlayOnceAnimation>().pool = pool;
			// With its pool set, Remove hands the object back inactive, and the next Borrow gives
			// out that same object.
			first.SendMessage("Remove");
			Assert.False(first.activeSelf);
			Assert.Same(first, pool.Borrow());
			// An object the pool did not lend is refused with a logged message and BorrowedCount
			// stays 2.
			pool.Return(new GameObject("stranger"));
			Assert.Contains("does not below the pool:stranger", battle.Output);
			Assert.Equal(2, pool.BorrowedCount);
			second.SendMessage("Remove");
			Host.Step(0.1f);
			Assert.False(second.activeInHierarchy);
			new GameObjectPool("Prefab/None");
			Assert.Contains("Can't load prefab at:Prefab/None", battle.Output);
		}
	}

	[Fact]
	public void VirtualInputButtonsAndFireButton()
	{
		using (new Battle())
		{
			SimInput.SetAxis("Horizontal", -1);
			Assert.Equal(-1, SimInput.GetAxis("Horizontal"));
			SimInput.SetAxis("Horizontal", 0);
			Assert.Equal(0, SimInput.GetAxis("Horizontal"));
			GameObject jump = new GameObject("Jump");
			InputAxisButton button = jump.AddComponent<InputAxisButton>();
			button.axisName = "Jump";
			button.buttonMode = true;
			// A press shows up after a step, while a release clears the button at once.
			jump.SendMessage("OnPress", true);
			Host.Step(0.1f);
			Assert.True(SimInput.GetButton("Jump"));
			jump.SendMessage("OnPress", false);
			Assert.False(SimInput.GetButton("Jump"));
			GameObject fire = new GameObject("Fire");
			UI2DSprite sprite = fire.AddComponent<UI2DSprite>();
			FireButton fireButton = fire.AddComponent<FireButton>();
			fireButton.axisName = "Fire";
			fireButton.PressSprite = new Sprite { name = "down" };
			fireButton.ReleaseSprite = new Sprite { name = "up" };
			fire.SendMessage("OnPress", true);
			Host.Step(0.1f);
			Assert.Equal(new object[] { 1f, "down" }, new object[] { SimInput.GetAxis("Fire"), sprite.sprite2D.name });
			fireButton.SetTouch(new Touch { phase = TouchPhase.Ended });
			// Two steps: one for the button to react to the ended touch, and UI2DSprite only swaps
			// in its next sprite during its own Update.
			Host.Step(0.1f);
			Host.Step(0.1f);
			Assert.Equal(new object[] { 0f, "up" }, new object[] { SimInput.GetAxis("Fire"), sprite.sprite2D.name });
		}
	}

	[Fact]
	public void GoBannerShowsForTwoSecondsOnce()
	{
		using (Battle battle = new Battle())
		{
			BattleGo go = new GameObject("Go").AddComponent<BattleGo>();
			Host.Step(0.1f);
			go.ShowGo();
			battle.Run(1.5f);
			// A second call while showing does not restart the timer, so the banner hides by 2.1 s
			// after the first call.
			go.ShowGo();
			Assert.True(go.gameObject.activeSelf);
			battle.Run(0.6f);
			Assert.False(go.gameObject.activeSelf);
		}
	}

	[Fact]
	public void SnipeLineGrowsFadesAndStartsAgain()
	{
		using (new Battle())
		{
			SnipeLine snipe = new GameObject("Snipe").AddComponent<SnipeLine>();
			snipe.line = snipe.gameObject.AddComponent<LineRenderer>();
			SimInput.SetAxis("Fire1", 1);
			// The end point grows 7.5 per 0.05 s step, 150 per second; after five steps the line
			// fades, ten more take alpha near 0, then it restarts at full alpha while Fire1 is
			// held.
			Host.Step(0.05f);
			Assert.Equal(7.5f, snipe.line.GetPosition(1).x, 3);
			for (int i = 0; i < 4; i++)
				Host.Step(0.05f);
			Assert.True(snipe.isFadeOut);
			Assert.InRange(snipe.line.GetPosition(1).x, 20, 27.5f);
			for (int i = 0; i < 10; i++)
				Host.Step(0.05f);
			Assert.InRange(snipe.line.startColor.a, -0.01f, 0.05f);
			Host.Step(0.05f);
			Assert.False(snipe.isFadeOut);
			Host.Step(0.05f);
			Assert.Equal(1, snipe.line.startColor.a);
			// Battle's Dispose only zeroes Fire, so Fire1 is cleared here.
			SimInput.SetAxis("Fire1", 0);
		}
	}

	[Fact]
	public void SceneObjectDepthFollowsY()
	{
		using (new Battle())
		{
			SceneObject item = new GameObject("Item").AddComponent<SceneObject>();
			item.transform.position = new Vector3(1, 2);
			Host.Step(0.1f);
			// Depth is y × 1000: y 2 gives z 2000.
			Assert.Equal(2000, item.transform.position.z);
		}
	}

	[Fact]
	public void SmsChannelListsPacksAndSendsUnpaidPurchases()
	{
		using (Battle battle = new Battle())
		{
			PayMMStrong pay = new PayMMStrong();
			Assert.Equal(9, pay.ProductSkus.Length);
			Assert.Equal("300宝石", pay.GetProduct(8).name);
			// Products count from 0, so index 9 is past the nine SKUs.
			Assert.Null(pay.GetProduct(9));
			Assert.False(pay.canMakePayments());
			pay.InitPlugin("Store", "OnPay");
			Assert.True(pay.canMakePayments());
			PayItem pack = pay.GetProduct(1);
			pay.Buy(pack);
			// The order id is 14 digits, an underscore and more digits; the plug-in stub logs the
			// call and answers it unpaid.
			Assert.Matches(@"^\d{14}_\d+$", pack.orderId);
			Assert.Contains("Buy(YOUR_PAYCODE, " + pack.orderId, battle.Output);
			Assert.Contains("unpaid", battle.Output);
		}
	}
}
