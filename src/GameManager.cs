/*
 * Holds game-wide state in one lazily created object that is not a Unity component, so its fields
 * keep their values across scene loads while the app runs. Scripts read and write the public
 * fields directly: selection indices, completion flags for each step, sticker and add-on
 * positions, fill flags and dialog state. Nothing here checks or resets the values. Every flag
 * starts false and every number without an initializer starts at zero.
 */
using UnityEngine;

public class GameManager {

	private static GameManager instance;
	/// <summary>
	/// i_TruckNo and the selection indices start at 1, and i_TruckColorNo starts at 3, rather than
	/// zero.
	/// </summary>
	public int i_TruckNo = 1 ; //truck number
	public int i_TruckColorNo = 3 ;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;


public bool b_FirstTimeGame ;


public bool b_IsFirstTime ;

public bool b_ratingDialogShown ;

public bool b_OneDirtDone ;
public bool b_TwoDirtDone ;
public bool b_ThreeDirtDone ;
public bool b_FourDirtDone ;
public bool b_FiveDirtDone ;
public bool b_SixDirtDone ;
public bool b_DirstCompleted ;



public bool b_SecondTyreDone ;
public bool b_ThirdTyreDone;
public bool b_FirstTyreDone ;
public bool b_AllTyreDone;

public bool b_SoapFirstPos;
public bool b_SoapCompleted;
public bool b_SoapUpdateStopper;
public bool b_WaterShowerDone;
public bool b_WaterShowerFirst;
public bool b_WaterCompleted;
public bool b_TowelDone;
public bool b_TowelCompleted;
public bool b_ShinerDone;
public bool b_ShinerCompleted;
public bool b_CrackFirstDone;
public bool b_CrackSecondDone;
public bool b_AllCrackDone;

/// <summary>
/// While this is true, TsAdsManager.RateUs and LoadMoreFun do nothing.
/// </summary>
public bool b_ExitDialogEnable ;

public bool b_BtnEnabled;

public int  i_SelectedSticker;
public int i_SelectedAddon;
public int i_SelectedLight;
public int i_SelectedSmiley;
public int i_SelectedBg;
public float f_StickerX;
public float f_StickerY;
public float f_SmileyX;
public float f_SmileyY;
public float f_AddonX;
public float f_AddonY;

public float f_SoapDummyValue;

public float f_ShowerDummyValue;

public bool isCarrotEnabled;

/// <summary>
/// This is a Unity object reference held by a plain object. Once that object is destroyed, for
/// example when its scene unloads, the field compares equal to null.
/// </summary>
public GameObject HandObject ;


/// <summary>
/// The constructor is private, so Instance is the only way to get the object.
/// </summary>
private GameManager()
{
}

public static GameManager Instance{
	get
	{
		// The object is created on first access, not at startup, so no field has a value set
		// elsewhere until some script asks for Instance.
		if(instance == null)
		{
			instance = new GameManager();
		}
		return instance;
	}
}
	

public Vector3 v_LastPosition = Vector3.zero;

public Vector3 v_CurrentPosition = Vector3.zero;

public bool btn1_check;
public bool btn2_check;
public bool btn3_check;
public bool btn4_check;

public int pattern;

public bool SortingorderFruit;

public int jugcount;

public int scalecount;

/// <summary>
/// The 96 fill flags are separate fields, not an array, so each one must be named directly.
/// </summary>
public bool fill1;
public bool fill2;
public bool fill3;
public bool fill4;
public bool fill5;
public bool fill6;
public bool fill7;
public bool fill8;
public bool fill9;
public bool fill10;
public bool fill11;
public bool fill12;
public bool fill13;
public bool fill14;
public bool fill15;
public bool fill16;
public bool fill17;
public bool fill18;
public bool fill19;
public bool fill20;
public bool fill21;
public bool fill22;
public bool fill23;
public bool fill24;
public bool fill25;
public bool fill26;
public bool fill27;
public bool fill28;
public bool fill29;
public bool fill30;
public bool fill31;
public bool fill32;
public bool fill33;
public bool fill34;
public bool fill35;
public bool fill36;
public bool fill37;
public bool fill38;
public bool fill39;
public bool fill40;
public bool fill41;
public bool fill42;
public bool fill43;
public bool fill44;
public bool fill45;
public bool fill46;
public bool fill47;
public bool fill48;
public bool fill49;
public bool fill50;
public bool fill51;
public bool fill52;
public bool fill53;
public bool fill54;
public bool fill55;
public bool fill56;
public bool fill57;
public bool fill58;
public bool fill59;
public bool fill60;
public bool fill61;
public bool fill62;
public bool fill63;
public bool fill64;
public bool fill65;
public bool fill66;
public bool fill67;
public bool fill68;
public bool fill69;
public bool fill70;
public bool fill71;
public bool fill72;
public bool fill73;
public bool fill74;
public bool fill75;
public bool fill76;
public bool fill77;
public bool fill78;
public bool fill79;
public bool fill80;
public bool fill81;
public bool fill82;
public bool fill83;
public bool fill84;
public bool fill85;
public bool fill86;
public bool fill87;
public bool fill88;
public bool fill89;
public bool fill90;
public bool fill91;
public bool fill92;
public bool fill93;
public bool fill94;
public bool fill95;
public bool fill96;

/// <summary>
/// Starts as an empty string, not null.
/// </summary>
public string s_DialogObjectName = string.Empty;
public int btn = 1;

}
