using UnityEngine;

/// <summary>
/// Player characters 0 to 9 in the order of the saved L_CharType numbers (n_Save_Menu_1st,
/// n_Load_Menu_1st), then the boss types in the order Status_Boss1 checks them.
/// </summary>
[System.Serializable]
public enum CharType
{
	Awien,
	Rifia,
	Aoi,
	Futaba,
	Satomi,
	Kairu,
	Yuifan,
	Mito,
	Valdos,
	Reia,
	Kimera,
	CheiosDragon,
	Basilisk_Arukere,
	Meglonops,
	LesserDragoon,
	Volkeino,
	DoomRiot,
	VanGuard,
	Rainase}
;
