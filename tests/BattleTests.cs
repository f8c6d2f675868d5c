using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BattleTests
	{
		/// <summary>
		/// This is looked up on every read rather than kept, so after a scene load it reads
		/// whichever object then carries the name.
		/// </summary>
		static n_Player_Status_Manage Stat { get { return Play.Get<n_Player_Status_Manage>("Player_Manage"); } }
		static n_AttackTrigger Trigger { get { return Play.Get<n_AttackTrigger>("Player"); } }

		/// <summary>The first field in battle stance, standing at a respawn point with its enemy spawned there.</summary>
		static Play Field(out Status enemy)
		{
			var p = new Play(Scenes.FirstField);
			Play.Get<n_Tutorial_PlayerManage>("Player_Manage").tute_5th_firstField_In_flg = false;    // its help pages seen
			p.Do("frames 2", "goto Enemy_RespawnPoint", "frames 1");
			// The button is picked by its owner, not a fixed number, so other buttons on screen
			// don't shift which one is clicked.
			p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_ChangePlayerBattleMode").Number);
			Transform me = GameObject.FindGameObjectWithTag("Player").transform;
			// The nearest Status is taken, the one spawned at the respawn point the player was
			// sent to.
			enemy = Engine.FindAll<Status>().OrderBy(s => Vector3.Distance(s.transform.position, me.position)).First();
			me.position = enemy.transform.position - new Vector3(0, 0, 1.3f);    // a step before it, facing it
			return p;
		}

		[Fact]
		public void ComboOfThreeSwingsDealsTheComputedDamage()
		{
			var p = Field(out Status enemy);
			var eq = Play.Get<n_Inventory_Equip>("Player_Manage");
			eq.armorEquip = 2; eq.SetValueEquip();    // wearing clothes of attack 5, as a load sets it
			p.Do("frames 1");
			var steps = new int[3];
			// Reading c 0.15 s after each tap catches the swing in progress. The further 0.55 s,
			// 0.7 s per step in all, lets the next tap continue the combo rather than start a new
			// one.
			for (int i = 0; i < 3; i++) { p.Do("tap Attack_SW", "wait 0.15"); steps[i] = Trigger.c; p.Do("wait 0.55"); }
			Assert.Equal(new[] { 1, 2, 3 }, steps);    // c counts the combo step
			// b is one swing's base damage, three times the power left over the enemy's defence.
			int power = (int)(Trigger.str + Trigger.matk * 0.1f), b = (power - enemy.def) * 3;
			float dealt = enemy.maxHealth - enemy.health;
			// Each swing lands between b plus a tenth of b/10 and b plus 2.5 times b/10,
			// truncated. The integer b/10 is taken first: for b = 30 that is 30.3 → 30 up to 37.5
			// → 37, so 90-111 over three swings.
			Assert.InRange(dealt, 3 * (int)(b + b / 10 * 0.1f), 3 * (int)(b + b / 10 * 2.5f));    // Setting's str + matk/10, not the 5-14 fallback
			Assert.Contains(Engine.FindAll<UILabel>(), l => int.TryParse(l.text, out int _));    // the damage popups
			Assert.Empty(Engine.Errors);
		}

		/// <summary>One swing at a wounded enemy, then its death waited out.</summary>
		static void Kill(Play p, Status enemy)
		{
			// At 5 health, one swing kills whatever the roll.
			enemy.health = 5;    // worn down by earlier hits
			p.Do("tap Attack_SW", "wait 1.8");
		}

		[Fact]
		public void AKilledEnemyGivesExpQuestProgressAndDropsThatAreWalkedOver()
		{
			var p = Field(out Status enemy);
			var quests = Play.Get<n_QuestManage_Player>("Player_Manage");
			quests.cuQuestAccept[0] = 6;    // the forest's hunt on the guild's rank-1 board, taken there
			var inv = Play.Get<n_Inventory>("Player_Manage");
			int cash = inv.cash, exp = Stat.exp;
			Kill(p, enemy);
			Assert.True(enemy == null);
			Assert.Equal(exp + 30, Stat.exp);
			Assert.Equal(1, quests.cuQuestProgress[0]);
			Assert.Contains(Engine.FindAll<UILabel>(), l => l.text.Contains("30"));    // the exp popup
			n_AddCash money = Engine.FindAll<n_AddCash>().First();
			n_Item potion = Engine.FindAll<n_Item>().First();
			foreach (Component drop in new Component[] { money, potion })
			{
				// Each drop is picked up by moving the player onto it and letting two frames pass
				// for the trigger to fire.
				GameObject.FindGameObjectWithTag("Player").transform.position = drop.transform.position;    // walked onto it
				p.Do("frames 2");
			}
			Assert.InRange(inv.cash - cash, money.baseCash + money.cashMin, money.baseCash + money.cashMax);
			Assert.Contains(1, inv.itemSlot);
			Assert.NotNull(Engine.FindAll<n_Disp_AddItem>().FirstOrDefault());
			p.Do("wait 1");
			Assert.DoesNotContain(Engine.FindAll<UILabel>(), l => l.text.Contains("Exp"));    // the popup's label goes
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AnEnemyShotHurtsAndDeathReturnsHomeWithTwoThirds()
		{
			var p = Field(out Status enemy);
			var inv = Play.Get<n_Inventory>("Player_Manage");
			inv.cash = 900; Stat.battlePoint = 300;
			int hp = Stat.hitPoint;
			p.Do("wait 3.2");    // the enemy's first shot
			int b = (enemy.atk - Stat.addDef) * 3;
			// This is the same range as one swing, with the enemy's atk against the player's
			// defence.
			Assert.InRange(hp - Stat.hitPoint, (int)(b + b / 10 * 0.1f), (int)(b + b / 10 * 2.5f));
			Stat.hitPoint = 1;
			p.Do("wait 3.2");    // the second shot kills
			Assert.True(Stat.dead_flg);
			p.Do("wait 8");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			// Death sends the player home with 10 HP and 10 MP.
			Assert.Equal(10, Stat.hitPoint);
			Assert.Equal(10f, Stat.magicPoint);
			// Two thirds of cash and battle points are kept: 900 → 600 and 300 → 200.
			Assert.Equal(600, inv.cash);
			Assert.Equal(200, Stat.battlePoint);
			Assert.True(Play.Get<n_Player_Death_Normal_ResDisp>("Player_Manage").mainMessageDisp_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ExpPastMaxExpLevelsUp()
		{
			var p = Field(out Status enemy);
			Stat.exp = 90;    // 10 short of maxExp 100
			int atk = Stat.atk, maxHp = Stat.maxHitPoint;
			Kill(p, enemy);
			Assert.Equal(2, Stat.level);
			// 90 + 30 from the kill gives 120, and exp is not reset on the level-up. The bar grows
			// from 100 by 1.25 × 100 = 125, giving 225.
			Assert.Equal(120, Stat.exp);
			Assert.Equal(225, Stat.maxExp);    // the next step is 1.25 times the last
			Assert.Equal(atk + 2, Stat.atk);
			Assert.True(Stat.maxHitPoint > maxHp);
			Assert.Contains(Engine.FindAll<UILabel>(), l => l.text == "Level Up!");
			p.Do("wait 2");
			Assert.DoesNotContain(Engine.FindAll<UILabel>(), l => l.text == "Level Up!");    // the popup goes while play goes on
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void DamageHasAFloorAndA999Cap()
		{
			new Play(Scenes.FirstField);
			// Attack 0 is below any defence, so the roll comes from the 5-14 floor.
			Assert.InRange(Stat.OnDamage(0), 5, 14);    // weaker than the defence: the 5-14 floor
			Stat.hitPoint = Stat.maxHitPoint = 5000;
			Assert.Equal(999, Stat.OnDamage(2000));
			// 5000 - 999 = 4001: the capped damage is what comes off hit points.
			Assert.Equal(4001, Stat.hitPoint);
		}
		/// <summary>Sets a mystic at a level, as the mystic menu does.</summary>
		static void SetMystic(int id, int lv)
		{
			var mystic = Play.Get<n_MysticSystem>("Player_Manage");
			mystic.currentMystic_id = id; mystic.mystic_Lv[id] = lv;
			mystic.SetAgain_Mystic();
		}

		[Fact]
		public void AttackMgCastsTheMysticsSpellWhenMpCoversItAndItsBulletsHurt()
		{
			var p = Field(out Status enemy);
			SetMystic(1, 1);    // Flame
			float mp = Stat.magicPoint;
			p.Do("tap Attack_MG", "frames 1");
			Assert.Equal(mp - 5, Stat.magicPoint);    // mp_LV1
			var blazer = Engine.FindAll<n_FlameBlazer_Controll>().Single();
			Vector3 me = GameObject.FindGameObjectWithTag("Player").transform.position;
			// The two volley points lie on opposite sides in x exactly when the product of their x
			// offsets from the player is negative.
			Assert.True((blazer.L_Pos - me).x * (blazer.R_Pos - me).x < 0);    // the side volleys on either side
			p.Do("wait 1");
			Assert.True(enemy.health < enemy.maxHealth);
			Assert.Contains(Engine.FindAll<UILabel>(), l => int.TryParse(l.text, out int _));

			Stat.magicPoint = 1;    // run out: MP refills, and no spell meanwhile
			p.Do("wait 1", "tap Attack_MG", "frames 1");
			Assert.True(Stat.autoHealMp_flg);
			Assert.InRange(Stat.magicPoint, 9f, 11f);    // 10 a second
			Assert.Single(Engine.FindAll<n_FlameBlazer_Controll>());
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void MeteorFallsFifthWaveFitsItsTwentySlots()
		{
			var p = Field(out Status enemy);
			SetMystic(1, 3);
			float mp = Stat.magicPoint;
			p.Do("tap Attack_MG", "wait 0.9");
			Assert.Equal(mp - 20, Stat.magicPoint);    // mp_LV3
			// At 0.9 s all five waves have fired and none of their bullets is gone yet.
			Assert.Equal(20, Engine.FindAll<n_BulletStatus>().Count());    // five waves of four
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AnEnemyShotWithoutAHitSoundStillSoundsAsItIsFired()
		{
			var p = Field(out Status enemy);
			// This clears the prefab's hit sound, so every shot fired afterwards has none.
			enemy.GetComponent<AIset>().bulletPrefab.GetComponent<BulletStatus>().hitSE = null;
			int hp = Stat.hitPoint;
			p.Do("wait 3.05");
			Assert.True(Stat.hitPoint < hp);
			Assert.Equal("attackSE_Gene", Play.Get<AudioSource>("SE_AudioBattleSystem").lastOneShot.name);
		}

		[Fact]
		public void ABossDeathOpensTheExitsCountsAndPlaysTheWinMusic()
		{
			var p = new Play(Scenes.BossField).Do("frames 2");
			p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_ChangePlayerBattleMode").Number);
			var boss = Engine.FindAll<Status_Boss1>().Single();
			var quests = Play.Get<n_QuestManage_Player>("Player_Manage");
			quests.cuQuestAccept[0] = 9;    // rank 1's main quest, which heads the guild's board
			Assert.Null(GameObject.Find("Exit_Next(Clone)"));
			int exp = Stat.exp;
			Transform me = GameObject.FindGameObjectWithTag("Player").transform;
			me.position = boss.transform.position - new Vector3(0, 0, 1.3f);
			// The boss stands 1.3 along +z, so facing forward turns the player toward it.
			Play.Get<ThirdPersonController>("Player").moveDirection = Vector3.forward;
			boss.health = 5;    // worn down by earlier hits
			p.Do("tap Attack_SW", "wait 1.5");
			Assert.True(boss == null);
			Assert.Equal(1, quests.mainBoss_DefeatCont);
			Assert.Equal(1, quests.cuQuestProgress[0]);
			Assert.Equal(exp + 200, Stat.exp);
			Assert.NotNull(GameObject.Find("Exit_Next(Clone)"));
			Assert.NotNull(GameObject.Find("Exit_Back(Clone)"));
			Assert.Equal("bgm_BossWin", Play.Get<n_SceneMusic_AfterBoss>("Player_Manage").audioSource_cash.clip.name);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AHumanTutorialBossSpeaksThroughTheTutorialsVoiceSource()
		{
			var p = new Play(Scenes.BossField).Do("frames 2");
			GameObject tutorial = Scenes.Obj("Tutorial_Controll", "Tutorial_Controll");
			tutorial.Add<n_Tutorial_Controll_Cnt>();
			AudioSource voice = tutorial.Add<AudioSource>();
			var prefab = Play.Get<n_BossField_Controll>("BossField_Controll").BossEnemy_Prefab;
			var boss = (GameObject)Object.Instantiate(prefab);
			boss.GetComponent<AIset_Boss1>().tutorial_flg = boss.GetComponent<Status_Boss1>().tutorial_flg = true;
			// The flags are set on the instance before any frame runs its scripts.
			p.Do("frames 1");
			Assert.Same(voice, boss.GetComponent<AIset_Boss1>().FB_BossVoice_AudioSource_cash);
		}
		[Fact]
		public void AGroundShieldTakesTheEnemysShots()
		{
			var p = Field(out Status enemy);
			SetMystic(4, 2);    // Ground Lv2: GroundShield
			p.Do("tap Attack_MG", "frames 1");
			int hp = Stat.hitPoint;
			p.Do("wait 3.2");    // the enemy's first shot
			Assert.Equal(hp, Stat.hitPoint);
			Assert.NotNull(GameObject.Find("Cancel_Effect(Clone)"));
			Assert.Empty(Engine.Errors);
		}
		[Fact]
		public void AfterTheSixthMainBossEnemiesTakeTheChosenStrengthRow()
		{
			var p = new Play(Scenes.FirstField);
			Play.Get<n_QuestManage_Player>("Player_Manage").mainBoss_DefeatCont = 7;
			Play.Get<n_Enemy_LvSet_Manage>("Player_Manage").enemy_LvSet = ENEMY_LV_SYSTEM.HARD_Lv1;    // as the crystal's strength menu sets it
			p.Do("frames 2", "goto Enemy_RespawnPoint", "frames 2");
			Status enemy = Engine.FindAll<Status>().First();
			Assert.Equal(1500f, enemy.health);    // row 1 of n_Enemy_LvSet_DB
			Assert.Equal(75, enemy.atk);
			Assert.Equal(300, enemy.GetComponent<n_GainEXP>().expGain);
		}

		[Fact]
		public void LightningBoltsCurveOutAndHomeOnTheLockedOnEnemy()
		{
			var p = Field(out Status enemy);
			SetMystic(5, 2);    // Holy Lv2: LightningBolt
			GameObject.FindGameObjectWithTag("Player").transform.position = enemy.transform.position - new Vector3(0, 0, 6);    // out of the bolts' first slant
			p.Do("tap Attack_MG", "frames 1");
			Assert.Same(enemy.gameObject, Play.Get<SpringFollowCamera>("MainCamera").enemiesLockOnNo_copy);
			p.Do("wait 2");
			Assert.True(enemy == null || enemy.health < enemy.maxHealth);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void RagnaShadesRunnersDropTheShadowsThatHurt()
		{
			var p = Field(out Status enemy);
			SetMystic(6, 2);    // Dark Lv2: RagnaShade
			p.Do("tap Attack_MG", "frames 1");
			Assert.Equal(2, Engine.FindAll<n_RagnaShade_Generate_Side>().Count());    // the runners to either side, and one ahead
			Assert.Single(Engine.FindAll<n_RagnaShade_Generate>());
			p.Do("wait 0.8");
			Assert.True(enemy == null || enemy.health < enemy.maxHealth);
			Assert.Empty(Engine.Errors);
		}

		/// <summary>The main boss's arena in battle stance, the player a few steps before the boss.</summary>
		static Play Boss(out Status_Boss1 boss, float distance)
		{
			var p = new Play(Scenes.BossField).Do("frames 2");
			p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_ChangePlayerBattleMode").Number);
			boss = Engine.FindAll<Status_Boss1>().Single();
			GameObject.FindGameObjectWithTag("Player").transform.position = boss.transform.position - new Vector3(0, 0, distance);
			return p;
		}

		[Fact]
		public void TheBossLifeBarShowsItsNameAndFallsWithItsHealth()
		{
			var p = Boss(out Status_Boss1 boss, 1.3f);
			Play.Get<ThirdPersonController>("Player").moveDirection = Vector3.forward;
			p.Do("frames 2");
			Assert.Contains(Engine.FindAll<UILabel>(), l => l.text == "森の主");
			p.Do("tap Attack_SW", "wait 0.5");
			UISlider bar = Engine.FindAll<UISlider>().Single();
			Assert.True(boss.health < boss.maxHealth);
			// The bar tracks the health fraction to three decimals.
			Assert.Equal(boss.health / boss.maxHealth, bar.sliderValue, 3);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void TheBossSideVolleyFlanksItAndHurts()
		{
			var p = Boss(out Status_Boss1 boss, 5);
			var ai = boss.GetComponent<AIset_Boss1>();
			ai.mgAtk1_max = -1; ai.mgAtk2_min = 0; ai.mgAtk2_max = 9;    // only its second magic, the side volley (n_F3_TypeShot_Controll)
			int hp = Stat.hitPoint;
			n_F3_TypeShot_Controll volley = null;
			// The boss is polled for up to 40 quarter-seconds, ten seconds of play, until its
			// volley appears.
			for (int i = 0; i < 40 && !volley; i++) { p.Do("wait 0.25"); volley = Engine.FindAll<n_F3_TypeShot_Controll>().FirstOrDefault(); }
			Vector3 at = volley.transform.position, side = volley.N_absoluteDirection;
			// Measured along the volley's side direction, one point has a positive offset and the
			// other a negative one.
			Assert.True(Vector3.Dot(volley.L_Pos - at, side) * Vector3.Dot(volley.R_Pos - at, side) < 0);    // one on each side
			p.Do("wait 4");
			Assert.True(Stat.hitPoint < hp);
			Assert.Empty(Engine.Errors);
		}
	}
}
