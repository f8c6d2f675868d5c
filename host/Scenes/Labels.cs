/*
 * Puts place-name labels on a scene's gates. PlaceLabelRows holds one row per gate: the scene, the
 * gate's tag, the label generator type, the tag for its prefab, and its texts. For each listed
 * scene, PlaceLabels first makes the equipment shop door in TownArea_1. It then handles each of
 * the scene's rows: it finds the gate by tag, adds the generator component, and fills its ename,
 * lifebar and distance fields by reflection.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Host
{
	// The NGUI place-name labels over the ways between scenes, as the scenes' files hold them: each
	// gate's label names where it leads and shows while the player is near and walks toward it.
	public static partial class Scenes
	{
		/// <summary>
		/// A destination reached from two gates uses one shared array, so rows naming the same
		/// place hand the same instance to their labels.
		/// </summary>
		static readonly string[] Forest = { "レナート森", "Renart Forest" }, Cave = { "クレハイム洞窟", "Clehaim Cave" }, Snow = { "グリーネ雪原", "Greene Snowfield" },
			Ice = { "氷の洞窟", "Ice Cave" }, Desert = { "ラナート砂漠", "Ranert Desert" }, TableLands = { "クロール台地", "Kuloor Tablelands" },
			Plateau = { "キルフェ高原", "Kirufe Plateau" }, Moris = { "モリス遺跡", "Moris Remains" }, Reisvergu = { "ライゼベルグ遺跡", "Reisvergu Remains" };

		/// <summary>Scene, the gate (or door) a label is put on, its generator, the tag its prefab carries, its texts (one language per entry, or one text).</summary>
		static readonly (string, string, Type, string, string[])[] PlaceLabelRows =
		{
			("TownArea_1", "Gate_Next", typeof(n_Label_Generate_RenartForest), "Label_RenartForest", Forest),
			("TownArea_1", "EquipShop_Door", typeof(n_Label_Generate_EquipShop), "Label_EquipShop_Entrance", new[] { "武器屋", "Equipment Shop" }),
			("GuildArea_1", "Gate_Back", typeof(n_Label_Generate_Exit_at_GuildBuilding), "Label_Exit", new[] { "出口", "Exit" }),
			("Home_Area_1", "Gate_Back", typeof(n_Label_Generate_Return2), "Label_Return2", new[] { "町へ戻る" }),
			("ForestArea_1", "Gate_Back", typeof(n_Label_Generate_Return), "Label_Return", new[] { "町へ戻る" }),
			("ForestArea_1", "Gate_Next", typeof(n_Label_Generate_FieldChange), "Label_FieldChange", new[] { "森の奥へ", "Deeper into the forest" }),
			("ForestArea_2", "Gate_Back", typeof(n_Label_Generate_FieldChange_2), "Label_FieldChange_2", new[] { "森の入口へ", "To the forest's edge" }),
			("ForestArea_2", "Gate_Next", typeof(n_Label_Generate_ClehaimUnderCave), "Label_ClehaimUnderCave", Cave),
			("CaveArea_1", "Gate_Back", typeof(n_Label_Generate_RenartForest), "Label_RenartForest", Forest),
			("CaveArea_1", "Gate_Next", typeof(n_Label_Generate_GreeneSnowField), "Label_GreeneSnowField", Snow),
			("SnowArea_1", "Gate_Back", typeof(n_Label_Generate_ClehaimUnderCave_2), "Label_ClehaimUnderCave_2", Cave),
			("SnowArea_1", "Gate_Next", typeof(n_Label_Generate_IceCave), "Label_IceCave", Ice),
			("IceCaveArea_1", "Gate_Back", typeof(n_Label_Generate_GreeneSnowField), "Label_GreeneSnowField", Snow),
			("IceCaveArea_1", "Gate_Next", typeof(n_Label_Generate_RanertSand), "Label_RanertSand_Entrance", Desert),
			("DesertArea_1", "Gate_Back", typeof(n_Label_Generate_IceCave), "Label_IceCave", Ice),
			("DesertArea_1", "Gate_Next", typeof(n_Label_Generate_KuloorTableLands), "Label_KuloorTableLands", TableLands),
			("TableLandsArea_1", "Gate_Back", typeof(n_Label_Generate_RanertSand), "Label_RanertSand_Entrance", Desert),
			("TableLandsArea_1", "Gate_Next", typeof(n_Label_Generate_KirufePlateau), "Label_KirufePlateau", Plateau),
			("PlateauArea_1", "Gate_Back", typeof(n_Label_Generate_KuloorTableLands), "Label_KuloorTableLands", TableLands),
			("PlateauArea_1", "Gate_Next", typeof(n_Label_Generate_MorisRemains), "Label_MorisRemains", Moris),
			("MorisRemainsArea_1", "Gate_Back", typeof(n_Label_Generate_KirufePlateau), "Label_KirufePlateau", Plateau),
			("MorisRemainsArea_1", "Gate_Next", typeof(n_Label_Generate_ReiseverguRemains), "Label_ReiseverguRemains", Reisvergu),
			("ReisverguRemainsArea_1", "Gate_Back", typeof(n_Label_Generate_MorisRemains), "Label_MorisRemains", Moris),
			("ReisverguRemainsArea_1", "Gate_Boss", typeof(n_Label_Generate_Next), "Label_Next", new[] { "ボスフィールドへ" }),
			("BossField_Main", "Gate_Back", typeof(n_Label_Generate_ReiseverguRemains), "Label_ReiseverguRemains", Reisvergu),
			("BossField_VanGuard", "Gate_Back", typeof(n_Label_Generate_ReiseverguRemains), "Label_ReiseverguRemains", Reisvergu),
			("BossField_DoomRiot", "Gate_Back", typeof(n_Label_Generate_ReiseverguRemains), "Label_ReiseverguRemains", Reisvergu),
		};

		/// <summary>The place labels of a scene, put on the gates the other builders made (a gate not built is skipped).</summary>
		[Scene("TownArea_1", "GuildArea_1", "Home_Area_1", "ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1", "DesertArea_1", "TableLandsArea_1",
			"PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1", "BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", Order = 2)]
		static void PlaceLabels(string name)
		{
			Ngui();
			GameObject shop = GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy");
			// The door is placed 8 units toward -z from the shop boy. It is made before the loop
			// so the EquipShop_Door row finds it by tag; when no shop boy exists, no door is made
			// and that row is skipped.
			if (name == "TownArea_1" && shop) Obj("EquipShop_Door", "EquipShop_Door", shop.transform.position + new Vector3(0, 0, -8));
			// Rows are picked by exact scene name. A scene with no rows gets only the Ngui call,
			// plus the door in the town.
			foreach (var (scene, gate, type, tag, names) in PlaceLabelRows.Where(r => r.Item1 == name))
			{
				GameObject g = GameObject.FindGameObjectWithTag(gate);
				// A gate that doesn't exist in this scene is skipped: its label isn't made, and
				// the remaining rows still run.
				if (!g) continue;
				Component l = g.AddComponent(type);
				System.Reflection.FieldInfo ename = type.GetField("ename");
				// A generator whose ename is a plain string gets only the first text, which is the
				// Japanese one where there are two. Any other generator gets the whole array of
				// one or two entries.
				ename.SetValue(l, ename.FieldType == typeof(string) ? (object)names[0] : names);
				type.GetField("lifebar").SetValue(l, LabelPrefab(tag));
				type.GetField("th_distance").SetValue(l, 10f);
				// The null-conditional call sets th2_distance only on generator types that declare
				// it. ename, lifebar and th_distance have no such guard, so a type lacking any of
				// them makes GetField return null and the call throw.
				type.GetField("th2_distance")?.SetValue(l, 2f);    // the cave's label keeps off the gate itself
			}
		}
	}
}
