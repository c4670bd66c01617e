/*
 * Drives the title scene through scripted user input and checks the resulting UI state, saved
 * PlayerPrefs, scene changes and log output. Each test starts the game with World.Launch, or with
 * World.Fresh followed by Program.Start when settings or environment variables must be in place
 * first. It then feeds command strings such as send, wait, click, type, draw and key to World.Do,
 * or to World.Logged when the log text those commands produce is needed. The path constants and
 * small helpers read labels, the catalogue's listed piece names, unlock state and the piece built
 * in the detail stage. Every test except the back-key one ends by requiring Engine.Errors to be
 * empty, so any logged error fails it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Host;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Game.Tests
{
	/// <summary>The title scene's jobs, each started as a user starts it.</summary>
	public class TitleTests
	{
		/// <summary>
		/// Parent of the catalogue's BookGimmickBtn clones and of the AddGimmickBtn that BookList
		/// and the click commands address.
		/// </summary>
		const string Grid = "MyUI/BookPanel/Scroll View/Grid";
		/// <summary>
		/// Ends with a slash, so callers append a child name directly, as in Detail + "JA" or
		/// Detail + "Title".
		/// </summary>
		const string Detail = "MyUI/BookPanel/DetailPanel/DetailFrame/";
		const string Shop = "MyUI/AddPackPanel";

		static string Label(string path) => World.Get<UILabel>(path).text;
		/// <summary>
		/// Names come back in hierarchy order, which is why a name's index in this array can serve
		/// as the @ suffix that picks a clone to click.
		/// </summary>
		static string[] BookList() => World.Obj(Grid).GetComponentsInChildren<BookGimmickBtn>().Select(b => b.gsname).ToArray();
		/// <summary>
		/// Asks the live GimmickSetDefine instance rather than PlayerPrefs, so it reflects unlocks
		/// applied in memory.
		/// </summary>
		static bool Usable(string gsid) => GimmickSetDefine.Instance.isUnlockGimmickSet(gsid);
		static GimmickSet Shown() => World.Obj("BookDetailStage").GetComponentInChildren<GimmickSet>();

		[Fact]
		public void StartWritesTheStartingPiecesPlaysTitleMusicAndMakesEachSingletonOnce()
		{
			World.Launch();
			// The first launch saves the visitor default list as the usable-pieces pref, and the
			// in-memory list matches it entry for entry and in order.
			Assert.Equal(GimmickSetDefine.initUsableGSForVisitor, PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets));
			Assert.Equal(GimmickSetDefine.initUsableGSForVisitor.Split(','), GimmickSetDefine.Instance.usableGimmickSetParams.Select(p => p.gsid));
			AudioSource music = World.Get<AudioSource>("mySound");
			Assert.True(music.isPlaying);
			Assert.Equal("bgm_Title", music.clip.name);

			// Going to the Game scene and back home reloads Title; the loop then proves no
			// persistent root object was created a second time.
			World.Do("send MyUI actionNewGame", "wait 8", "send GameUI actionHome", "wait 1");
			Assert.Equal("Title", Engine.ActiveScene);
			foreach (string name in new[] { "mySound", "Purchaser", "RewardVideoAdManager", "SetupAds" })
			{
				Assert.Single(Engine.Roots, r => r.name == name);
			}
			Assert.Equal("bgm_Title", World.Get<AudioSource>("mySound").clip.name);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void SettingsSwitchesFlipPersistAndReachTheSoundAndTheGame()
		{
			World.Launch();
			World.Do("send MyUI actionMenuOpen", "wait 1", "send MyUI actionMenuSwitchSE", "send MyUI actionMenuSwitchMusic",
				"send MyUI actionMenuSwitchShadow", "send MyUI actionMenuStageSize", "wait 1");
			// Reloading reads the values back from storage, so the checks prove they were saved
			// and not only set in memory.
			PlayerPrefs.Reload();
			foreach (string key in new[] { Define.prefKeySE, Define.prefKeySound, Define.prefKeyShadow, Define.prefKeyStageSizeSmall })
			{
				// The default of 1 makes a missing key fail; each switch, flipped once, must read
				// 0.
				Assert.Equal(0, PlayerPrefs.GetInt(key, 1));
			}
			// The fourth switch's knob must have moved to x = -60.
			Assert.Equal(-60f, World.Obj("MyUI/MenuPanel/Center/EN/switch4/switch").transform.localPosition.x);
			MySound sound = World.Get<MySound>("mySound");
			Assert.False(sound.isPlaySE);
			Assert.False(sound.isPlayBGM);
			Assert.False(World.Get<AudioSource>("mySound").isPlaying);

			World.Do("send MyUI actionMenuClose", "wait 1");
			Assert.False(World.Active("MyUI/MenuPanel"));

			// Shadow and stage-size settings only take effect in the Game scene: shadows off and
			// the orbit camera distance between 290 and 300.
			World.Do("send MyUI actionNewGame", "wait 8");
			Assert.Equal(LightShadows.None, World.Get<Light>("Directional Light").shadows);
			Assert.InRange(World.Get<bl_CameraOrbit1>("Orbit Camera").Distance, 290f, 300f);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void CatalogueListsTheUsablePiecesOfATypeAndShowsOneInTheUsersLanguage()
		{
			World.Launch("Japanese");
			World.Do("send MyUI actionBookOpen", "send MyUI/BookPanel/JA/Menu/Grid/STRAIGHT actionBtnSelect", "wait 0.5");
			Assert.False(World.Active("MyUI/BookPanel/DetailPanel"));
			string[] listed = BookList();
			// The list must hold exactly the usable STRAIGHT pieces, in the same order as
			// usableGimmickSetParams.
			Assert.Equal(GimmickSetDefine.Instance.usableGimmickSetParams.Where(p => p.type == GimmickSet.TYPE.STRAIGHT).Select(p => p.gsname), listed);
			Assert.DoesNotContain("BookOnBall", listed);

			// The clone index is taken from CarFall's position in the list, so the click still
			// lands on CarFall if the list order changes.
			World.Do("send \"" + Grid + "/BookGimmickBtn(Clone)@" + Array.IndexOf(listed, "CarFall") + "\" click", "wait 0.5");
			Assert.True(World.Active(Detail + "JA"));
			Assert.False(World.Active(Detail + "EN"));
			Assert.Equal("スロープサーキット", Label(Detail + "Title"));
			Assert.Equal(GimmickSetDefine.Instance.getGimmickSetParam("Straight/CarFall").desc, Label(Detail + "Desc"));
			Assert.Equal("おおきさ：3,5,7,9,11,13,15,16", Label(Detail + "Len"));
			Assert.Equal("カテゴリ：ストレート", Label(Detail + "Cat"));
			Assert.Equal("CarFall", Shown().gsname);
			// The stage builds the piece at length 3, the first size the Len label lists.
			Assert.Equal(3, Shown().length);
			Assert.NotEmpty(Shown().gimmicks);
			// The orbit camera is on only while the detail panel is open; closing it turns the
			// camera off again.
			Assert.True(World.Get<Camera>("Orbit Camera").enabled);

			World.Do("send MyUI actionBookDetailClose", "wait 0.5");
			Assert.False(World.Active("MyUI/BookPanel/DetailPanel"));
			Assert.False(World.Get<Camera>("Orbit Camera").enabled);
			World.Do("send MyUI actionBookClose");
			Assert.False(World.Active("MyUI/BookPanel"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void LoadScreenShowsTheSavedSlotAndOpensItsWorld()
		{
			World.Launch();
			// Draws a path through three points, fixes it, saves into slot 2, returns home and
			// opens the load selector.
			World.Do("send MyUI actionNewGame", "wait 8", "draw 0,0 4,0 4,3", "send GameUI actionFix", "wait 3",
				"send GameUI actionMenu", "wait 1", "send GameUI actionSave", "wait 1",
				"send GameUI Save GameUI/SavePanel/EN/Center/Save2", "wait 2", "send GameUI actionHome", "wait 1",
				"send MyUI actionLoadDataSelector");
			string slot = "MyUI/LoadPanel/EN/Center/Save";
			// Only slot 2 gets a thumbnail texture; the other slots stay null.
			Assert.Null(World.Get<UITexture>(slot + "1").mainTexture);
			Assert.NotNull(World.Get<UITexture>(slot + "2").mainTexture);
			Assert.Null(World.Get<UITexture>(slot + "3").mainTexture);

			// Loading an empty slot leaves the scene on Title, while slot 2 opens Game in EDIT
			// state with saved_index 2.
			World.Do("send MyUI actionLoad " + slot + "1", "wait 1");
			Assert.Equal("Title", Engine.ActiveScene);
			World.Do("send MyUI actionLoad " + slot + "2", "wait 8");
			Assert.Equal("Game", Engine.ActiveScene);
			Assert.Equal(2, Define.saved_index);
			Assert.Equal(GameController.STATE.EDIT, World.Get<GameController>("GameController").state);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ShopShowsThePacksAnUnpaidPurchaseFailsAndRestoreAsksOnlyTheAppleStore()
		{
			World.Launch();
			World.Do("send MyUI actionAddPackMenu");
			Assert.False(World.Active("MyUI/BasicPanel"));
			foreach (string pack in new[] { "combopack", "trickpack", "noadspack" })
			{
				// With no prices from the store, each label shows "-" and every pack button stays
				// enabled.
				Assert.Equal("-", Label(Shop + "/PackMenu/" + pack + "/txt_Price"));
				Assert.True(World.Get<UIButton>(Shop + "/PackMenu/" + pack).isEnabled);
			}
			World.Do("send " + Shop + "/PackMenu/trickpack actionDetail");
			Assert.False(World.Active(Shop + "/PackMenu"));
			Assert.Equal("Tricks Pack", Label(Shop + "/PackDetail_trickpack/txt_Title"));

			World.Do("send " + Shop + "/PackDetail_trickpack actionPurchase");
			Assert.True(World.Active("MyUI/ConfirmPanel/EN/LabelFailure"));
			Assert.False(World.Active("MyUI/ConfirmPanel/EN/LabelSuccess"));
			Assert.Equal(0, PlayerPrefs.GetInt("trickpack"));
			// On the default platform, restore writes no [store] line at all.
			Assert.DoesNotContain("[store]", World.Logged("send MyUI actionConfirmOK", "send MyUI actionRestoreForIOS"));

			// The first cancel goes from the pack detail back to the pack menu, and the second
			// closes the shop and brings back BasicPanel.
			World.Do("send MyUI actionAddPackMenuCancel");
			Assert.True(World.Active(Shop + "/PackMenu"));
			World.Do("send MyUI actionAddPackMenuCancel");
			Assert.False(World.Active(Shop));
			Assert.True(World.Active("MyUI/BasicPanel"));

			World.Fresh();
			// Set after World.Fresh and before Program.Start, so the restarted game reads
			// IPhonePlayer as its platform.
			Environment.SetEnvironmentVariable("STUB_PLATFORM", "IPhonePlayer");
			Program.Start();
			Assert.Contains("[store] Apple restore answered false", World.Logged("send MyUI actionAddPackMenu", "send MyUI actionRestoreForIOS"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void APurchaseTheStoreAcceptsUnlocksThePackAndItsPieces()
		{
			World.Launch();
			// Both StoreStandIn flags are set before the purchase, so the combopack purchase is
			// paid and its receipt accepted.
			StoreStandIn.AnswerPaid = true;
			StoreStandIn.AcceptReceipts = true;
			World.Do("send MyUI actionAddPackMenu", "send " + Shop + "/PackMenu/combopack actionDetail",
				"send " + Shop + "/PackDetail_combopack actionPurchase");
			Assert.Equal(Define.prefValueUnlockInt, PlayerPrefs.GetInt("combopack"));
			TitleScript title = World.Get<TitleScript>("MyUI");
			// Reads the private counter by reflection; the lock-to-unlock step must have run
			// exactly once for one purchase.
			Assert.Equal(1, typeof(TitleScript).GetField("callLockToUnLockCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(title));
			Assert.True(World.Active("MyUI/ConfirmPanel/EN/LabelSuccess"));
			Assert.True(World.Active("MyUI/ConfirmPanel/EN/BtnOkToReboot"));
			Assert.Equal("Purchased", Label(Shop + "/PackDetail_combopack/txt_Price"));
			// After combopack is bought, the trickpack button is disabled while its price label
			// still shows "-".
			Assert.Equal("-", Label(Shop + "/PackMenu/trickpack/txt_Price"));
			Assert.False(World.Get<UIButton>(Shop + "/PackMenu/trickpack").isEnabled);
			// Every piece that is not hidden must now be usable.
			Assert.Equal(GimmickSetDefine.Instance.gimmickSetParams.Count(p => !p.hidden), GimmickSetDefine.Instance.usableGimmickSetParams.Count);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void RewardVideoMakesTheNextLockedPieceUsableAndShowsIt()
		{
			World.Launch();
			World.Do("send MyUI actionBookOpen", "send MyUI/BookPanel/EN/Menu/Grid/GOAL actionBtnSelect", "wait 0.5",
				"send \"" + Grid + "/AddGimmickBtn\" click");
			Assert.True(World.Active("MyUI/RewardVideoDialogPanel"));
			World.Do("send MyUI actionRewardVideoDialogNo");
			Assert.False(World.Active("MyUI/RewardVideoDialogPanel"));
			// Answering No closes the dialog and leaves Goal7 locked.
			Assert.False(Usable("Goal/Goal7"));

			World.Do("send \"" + Grid + "/AddGimmickBtn\" click", "send MyUI actionRewardVideoDialogYes", "wait 1");
			// Answering Yes appends Goal7 to the end of the saved comma-separated list and opens
			// its detail.
			Assert.EndsWith(",Goal/Goal7", PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets));
			Assert.True(Usable("Goal/Goal7"));
			Assert.Equal("Fireworks", Label(Detail + "Title"));
			Assert.Equal("Goal7", Shown().gsname);
			Assert.True(World.Active("MyUI/BookPanel2/EN_AddGimmick"));

			World.Do("send MyUI actionBookDetailClose", "wait 0.5");
			Assert.Contains("Goal7", BookList());
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AKeywordTypedAsCodeUnlocksItsHiddenGoalAndAWrongOneNothing()
		{
			World.Launch();
			string saved = PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets);
			World.Do("send MyUI actionInputCode", "type びっくり", "wait 0.5");
			// An unknown keyword leaves the saved list unchanged and never opens the catalogue.
			Assert.Equal(saved, PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets));
			Assert.False(World.Active("MyUI/BookPanel"));

			// The keyword at index 1 unlocks Goal12 alone, while Goal11 stays locked.
			World.Do("send MyUI actionInputCode", "type " + GimmickSetDefine.HIDDEN_GS_ALT_KEYWORDS[1], "wait 0.5");
			Assert.True(Usable("Goal/Goal12"));
			Assert.False(Usable("Goal/Goal11"));
			Assert.Equal("Football", Label(Detail + "Title"));
			Assert.Equal("Goal12", Shown().gsname);
			Assert.Empty(Engine.Errors);
		}

		/// <summary>A server on this machine that answers the game's update-date request.</summary>
		static HttpListener Serve(string date, out string baseUrl)
		{
			// Port 0 lets the system pick a free port; the probe is stopped right away so
			// HttpListener can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			// HttpListener prefixes need the trailing slash.
			baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener server = new HttpListener();
			server.Prefixes.Add(baseUrl);
			server.Start();
			// Serves requests until the listener is closed; GetContext then throws, and the catch
			// ends the loop quietly.
			Task.Run(() =>
			{
				try
				{
					while (true)
					{
						HttpListenerContext c = server.GetContext();
						byte[] body = Encoding.UTF8.GetBytes(date);
						// Only the update-date path gets the body; any other request gets 404.
						if (c.Request.Url.AbsolutePath == "/date_app_update_rube") c.Response.OutputStream.Write(body, 0, body.Length);
						else c.Response.StatusCode = 404;
						c.Response.Close();
					}
				}
				catch (Exception) { }
			});
			return server;
		}

		[Fact]
		public void NewerUpdateShowsTheBadgeReviewIsAskedAfterThreeGamesAndLineReachesMyUtility()
		{
			string log;
			// The server is disposed right after startup, so the update check must be answered
			// while Program.Start runs.
			using (HttpListener server = Serve("20991231235959", out string baseUrl))
			{
				World.Fresh("Japanese");
				// Points the game's web requests at the local server.
				Environment.SetEnvironmentVariable("STUB_WEB_BASE", baseUrl);
				// Saved before start so that startup sees three games played and asks for a
				// review.
				PlayerPrefs.SetInt(Define.prefKeyHowManyGames, 3);
				PlayerPrefs.Save();
				log = World.Logged(Program.Start);
			}
			string badge = "MyUI/BasicPanel/Title/JA/Top/btn_info_badge";
			Assert.True(World.Active(badge));
			World.Do("send MyUI actionUpdateInfoOpen");
			Assert.False(World.Active(badge));
			// Opening the info panel stores the served value and hides the badge.
			Assert.Equal("20991231235959", PlayerPrefs.GetString(Define.prefKeyLastUpdateInfoDate));

			Assert.Contains("[native] review dialog", log);
			Assert.NotEqual(string.Empty, PlayerPrefs.GetString(Define.prefKeyLastPleaseDate));
			foreach (string answer in new[] { "PleaseNow", "PleaseNever" })
			{
				// Reset to 0 before each answer, so both PleaseNow and PleaseNever must set the
				// flag to 1 on their own.
				PlayerPrefs.SetInt(Define.prefKeyPleaseNever, 0);
				World.Do("send PleaseListener " + answer);
				Assert.Equal(1, PlayerPrefs.GetInt(Define.prefKeyPleaseNever));
			}

			World.Do("send MyUI/Line actionLineMenuOpen");
			Assert.True(World.Active("MyUI/Line/LinePanel"));
			Assert.False(World.Active("MyUI/Line/btn_line"));
			// The log captured for these commands must show each native call, and closing the menu
			// brings its button back.
			log = World.Logged("send MyUI/Line actionLineSend", "send MyUI/Line actionInstagramFollow", "send MyUI actionMoreApps", "send MyUI/Line actionLineMenuClose");
			Assert.Contains("[native] LINE send", log);
			Assert.Contains("[native] Instagram follow", log);
			Assert.Contains("[native] more apps", log);
			Assert.False(World.Active("MyUI/Line/LinePanel"));
			Assert.True(World.Active("MyUI/Line/btn_line"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void BackKeyClosesTheLineMenuThenTheSettingsMenuThenQuits()
		{
			World.Launch();
			// With both menus open, the first escape closes only the Line menu.
			World.Do("send MyUI/Line actionLineMenuOpen", "send MyUI actionMenuOpen", "wait 1", "key escape");
			Assert.False(World.Active("MyUI/Line/LinePanel"));
			Assert.True(World.Active("MyUI/MenuPanel"));
			World.Do("key escape", "wait 1");
			Assert.False(World.Active("MyUI/MenuPanel"));
			// Quitting is requested only when escape is pressed with no panel left open.
			Assert.False(Engine.QuitRequested);
			World.Do("key escape");
			Assert.True(Engine.QuitRequested);
		}
	}
}
