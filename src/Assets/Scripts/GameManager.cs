/*
 * Holds game-wide flags, counters, selections and positions on one lazily created plain object, so
 * every script reads and writes the same values through GameManager.Instance. Being static rather
 * than a component, it keeps them across scene loads for the life of the process.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Private, so the only instance is the one Instance creates.
    /// </summary>
    private GameManager()
    {

    }
    private static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            // Created on the first read of Instance; later reads return the same object.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public int brushesClr = 0;
    public int LipSticksClr = 0;
    public bool b_FirstTimeGame = false;

    public bool b_IsFirstTime;
    public bool b_ratingDialogShown = false;

    //Dirt
    public bool b_OneDirtDone = false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;

    //Tyre
    public bool b_SecondTyreDone = false;
    public bool b_ThirdTyreDone = false;
    public bool b_FirstTyreDone = false;
    public bool b_AllTyreDone = false;
    

    //Sop
    public bool b_SoapFirstPos = false;
    public bool b_SoapCompleted = false;
    public bool b_SoapUpdateStopper = false;
    public float f_SoapDummyValue = 0;

    //Water Shower
    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = false;
    public bool b_WaterCompleted = false;
    public float f_ShowerDummyValue = 0;

    //Face
    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;

    //Shiner
    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;

    //Crack
    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;


    /// <summary>
    /// When true, TsAdsManager.RateUs and LoadMoreFun do nothing.
    /// </summary>
    public bool b_ExitDialogEnable = false;
    public bool b_BtnEnabled = false;

    //stickers
    public int i_SelectedSticker = 0;
    public int i_SelectedAddon = 0;
    public int i_SelectedLight = 0;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;

    public float f_StickerX = 0;
    public float f_StickerY = 0;
    public float f_SmileyX = 0;
    public float f_SmileyY = 0;
    public float f_AddonX = 0;
    public float f_AddonY = 0;

    public GameObject HandObject;

    /// <summary>
    /// Appearance and counter selections start at 1, except HairStyle, which starts at 3.
    /// </summary>
    public int customer = 1, HairStyle = 3 , Lips = 1, Hair = 1, EarRing = 1 , Shader = 1;
    public int lense = 1, ArrowCircleCount = 1, ArrowCount = 1, Braid1ColorCount1 = 1, Braid1ColorCount2 = 1, Braid1ColorCount3 = 1, Braid1ColorCount4 = 1, Braid1ColorCount5 = 1, Braid1ColorCount6 = 1;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar=1;
    public int i_SelectedColor=1;
    public int i_SelectedTyre=1;

    /// <summary>
    /// Starts empty rather than null, so string calls on it work before it is set.
    /// </summary>
    public string s_DialogObjectName = string.Empty;

    public bool isCarrotEnabled = false;
}
