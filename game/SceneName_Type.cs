using UnityEngine;

/// <summary>
/// Music area of a scene. Meluvia to ReisverguRemains are numbered 2 to 11, the same numbers that
/// n_Save_Menu_1st writes as MusicScene_No and n_Load_Menu_1st reads back.
/// </summary>
[System.Serializable]
public enum SceneName_Type
{
	None,
	Title,
	Meluvia,
	RenartForest,
	ClehaimCave,
	GreeneSnow,
	IceCave,
	RanertDesert,
	KuloorTblLands,
	KirufePlateau,
	MorisRemains,
	ReisverguRemains}
;
