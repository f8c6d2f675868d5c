using UnityEngine;

namespace Host
{
	// The persistent objects that Title_Scene makes once and keeps across scenes.
	public static partial class Scenes
	{
		/// <summary>What Title_Scene makes once and keeps across scenes (n_DontDestroy_SceneData).</summary>
		public static void Persistent()
		{
			GameObject pm = Obj("Player_Manage", "Player_Manage");
			pm.Add<n_DontDestroy_SceneData>();
			pm.Add<AudioSource>();
			pm.Add<n_Language_Controll>();
			pm.Add<n_Config_PlayerManage>();
			pm.Add<n_CharChange_PlayerManage>();
			pm.Add<n_Scene_Field_Manage>();
			pm.Add<n_Scene_Field_MusicFadeInOut>();
			pm.Add<n_Inventory>();
			pm.Add<n_Inventory_Equip>();
			pm.Add<n_MysticSystem>();
			pm.Add<n_DressChangeSystem>();
			pm.Add<n_QuestManage_Player>();

			GameObject player = Obj("Player", "Player");
			player.Add<n_DontDestroy_SceneData>();
			player.Add<n_Scene_Field_Manage>();

			GameObject cam = Obj("Main Camera", "MainCamera");
			cam.Add<Camera>();
			cam.Add<n_DontDestroy_SceneData>();
			cam.Add<FadeInOut_White>();
			cam.Add<FadeInOut>();
			SoundSystems(true);
		}
	}
}
