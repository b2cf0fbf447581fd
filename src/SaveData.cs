/*
 * Stores one saved layout as flat public fields marked for Unity serialization. Seventeen fixed
 * slots each get a string, an X integer, a Y integer and a bool. Beside them sit a background
 * index, four color indices, three layer integers and five count integers. Five groups of parallel
 * arrays hold a variable number of extra entries. The class has no constructor, so every array
 * stays null until one of the InitArrays methods allocates it. That call must come before any
 * array element is written, and calling one again replaces every array with a fresh empty one.
 */
using UnityEngine;


/// <summary>
/// The attribute lets Unity's serializer read and write the public fields below; there are no
/// properties or private state, so the fields are the whole saved format.
/// </summary>
[System.Serializable]
public class SaveData
{
	/// <summary>
	/// Seventeen string slots, one per fixed part. A new instance leaves each one null until a
	/// caller assigns it, and nothing in this class checks or fills them.
	/// </summary>
	public string sHairBack;
	public string sFaceAdorment;
	public string sEyebrow;
	public string sEye;
	public string sMouth;
	public string sShirt;
	public string sPants;
	public string sPose;
	public string sHairFront;
	public string sHairAdd;
	public string sSocks;
	public string sShoes;
	public string sAccGlass;
	public string sAccHairband;
	public string sAccNecklace;
	public string sAccEarring;
	public string sAccBag;

	/// <summary>
	/// A single integer with no range check here; any bounds are up to whoever reads it back.
	/// </summary>
	public int iBackgroundIndex;

	/// <summary>
	/// X coordinates for the seventeen fixed slots, in the same order as the string fields above,
	/// so each string has its own X here and its own Y in the next block.
	/// </summary>
	public int iHairBackX;
	public int iFaceAdormentX;
	public int iEyebrowX;
	public int iEyeX;
	public int iMouthX;
	public int iShirtX;
	public int iPantsX;
	public int iPoseX;
	public int iHairFrontX;
	public int iHairAddX;
	public int iSocksX;
	public int iShoesX;
	public int iAccGlassX;
	public int iAccHairbandX;
	public int iAccNecklaceX;
	public int iAccEarringX;
	public int iAccBagX;

	/// <summary>
	/// Y coordinates pairing with the X block above, one per fixed slot; both default to 0 on a new
	/// instance.
	/// </summary>
	public int iHairBackY;
	public int iFaceAdormentY;
	public int iEyebrowY;
	public int iEyeY;
	public int iMouthY;
	public int iShirtY;
	public int iPantsY;
	public int iPoseY;
	public int iHairFrontY;
	public int iHairAddY;
	public int iSocksY;
	public int iShoesY;
	public int iAccGlassY;
	public int iAccHairbandY;
	public int iAccNecklaceY;
	public int iAccEarringY;
	public int iAccBagY;

	/// <summary>
	/// These five counts are never written by InitArrays, so their values are independent of the
	/// array lengths; keeping them in step with the arrays is the caller's job.
	/// </summary>
	public int iCountEtcFront;
	public int iCountEtcBack;
	public int iCountPet;
	public int iCountSpeechBubble;
	public int iCountFont;

	/// <summary>
	/// Each of these arrays is null until an InitArrays call. The speech-bubble group alone has a
	/// second string array, for its text.
	/// </summary>
	public string[] sEtcFront;
	public string[] sEtcBack;
	public string[] sPet;
	public string[] sSpeechBubble;
	/// <summary>
	/// Allocated together with sSpeechBubble at the same length, so one index reaches both a bubble
	/// entry and its text.
	/// </summary>
	public string[] sSpeechBubbleText;
	public string[] sFont;

	/// <summary>
	/// X coordinates for the five array groups; each array is allocated with the same length as its
	/// matching string array.
	/// </summary>
	public int[] iEtcFrontX;
	public int[] iEtcBackX;
	public int[] iPetX;
	public int[] iSpeechBubbleX;
	public int[] iFontX;

	/// <summary>
	/// Y coordinates completing the per-entry positions; with the X arrays and the string arrays
	/// they form parallel arrays that share one index.
	/// </summary>
	public int[] iEtcFrontY;
	public int[] iEtcBackY;
	public int[] iPetY;
	public int[] iSpeechBubbleY;
	public int[] iFontY;

	/// <summary>
	/// Four plain color indices, 0 on a new instance, never touched by the methods here.
	/// </summary>
	public int iColorSkinIndex;
	public int iColorHairFrontIndex;
	public int iColorHairBackIndex;
	public int iColorHairAddIndex;

	/// <summary>
	/// One bool per fixed slot, in the same order as the string, X and Y blocks, all false on a new
	/// instance.
	/// </summary>
	public bool bMHairBack;
	public bool bMFaceAdorment;
	public bool bMEyebrow;
	public bool bMEye;
	public bool bMMouth;
	public bool bMShirt;
	public bool bMPants;
	public bool bMPose;
	public bool bMHairFront;
	public bool bMHairAdd;
	public bool bMSocks;
	public bool bMShoes;
	public bool bMAccGlass;
	public bool bMAccHairband;
	public bool bMAccNecklace;
	public bool bMAccEarring;
	public bool bMAccBag;

	/// <summary>
	/// Per-entry bool arrays for the five groups, sized by InitArrays to the same length as the
	/// other arrays.
	/// </summary>
	public bool[] bMEtcFront;
	public bool[] bMEtcBack;
	public bool[] bMPet;
	public bool[] bMSpeechBubble;
	public bool[] bMFont;

	/// <summary>
	/// Three layer integers that no method in this class reads or writes.
	/// </summary>
	public int iLayerShirt;
	public int iLayerShoes;
	public int iLayerNecklace;

	/// <summary>
	/// Replaces all twenty-one array fields with new arrays of length count. Old contents are
	/// dropped, strings start as null, integers as 0 and bools as false. Calling InitArrays(3)
	/// leaves sEtcFront as {null, null, null}, iPetX as {0, 0, 0} and bMFont as {false, false,
	/// false}. A negative count throws OverflowException on the first allocation, so no field
	/// changes.
	/// </summary>
	public void InitArrays(int count)
	{
		// Every group gets the same length, not its own iCount value, so index i is valid in all
		// twenty-one arrays at once.
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		// The same pattern repeats for each group: string array first, then X, then Y.
		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		// Entries not yet filled keep their defaults, null for the string and 0 for X and Y.
		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		// This group has four arrays, not three, because the text array is allocated here as well.
		this.sSpeechBubble = new string[count];
		// Sized like sSpeechBubble, so each bubble index also has a text slot.
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		// The font group follows the same three-array layout as the etc and pet groups.
		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		// The bool arrays come last. After this line all twenty-one arrays exist with equal
		// length.
		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Makes the same twenty-one allocations as InitArrays, in the same order. A count of 0 gives
	/// empty arrays rather than null, so later Length checks still work.
	/// </summary>
	public void InitArrays2(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Allocates the same arrays as InitArrays. With count 5, every string array holds five nulls
	/// and every integer array five zeros.
	/// </summary>
	public void InitArrays3(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Replaces every array field, so any entries written before this call are lost, as with
	/// InitArrays.
	/// </summary>
	public void InitArrays4(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Makes the same allocations as InitArrays. The five iCount fields stay as they were.
	/// </summary>
	public void InitArrays5(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Sets all twenty-one arrays to length count. A negative count throws before sEtcFront is
	/// replaced.
	/// </summary>
	public void InitArrays6(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}


	/// <summary>
	/// Gives all array groups one shared length, exactly like InitArrays.
	/// </summary>
	public void InitArrays7(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Makes the same twenty-one allocations. The fixed-slot fields and the layer and color
	/// integers are not touched.
	/// </summary>
	public void InitArrays8(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Replaces each array with a new default-filled one of length count, matching InitArrays.
	/// </summary>
	public void InitArrays9(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Performs the InitArrays allocations. With count 2, sSpeechBubbleText becomes {null, null}.
	/// </summary>
	public void InitArrays10(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Allocates all five groups plus the bubble text at length count, as InitArrays does.
	/// </summary>
	public void InitArrays11(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Same effect as InitArrays: prior array contents are discarded and the counts are left alone.
	/// </summary>
	public void InitArrays12(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}


	/// <summary>
	/// Creates the twenty-one arrays in the same order as InitArrays, string, X and Y per group,
	/// then the bools.
	/// </summary>
	public void InitArrays13(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Matches InitArrays. After the call, every bool array holds count false values.
	/// </summary>
	public void InitArrays14(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Same allocations as InitArrays, so index i stays valid across every array afterwards.
	/// </summary>
	public void InitArrays15(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Resets all array fields to fresh arrays of length count, exactly as InitArrays does.
	/// </summary>
	public void InitArrays16(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Performs the InitArrays allocations. A count of 0 leaves every array empty but non-null.
	/// </summary>
	public void InitArrays17(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Same as InitArrays: twenty-one new arrays, all of one length, no counts updated.
	/// </summary>
	public void InitArrays18(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Replaces the array fields as InitArrays does. Values already in the old arrays are not
	/// copied over.
	/// </summary>
	public void InitArrays19(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}


	/// <summary>
	/// Allocates the same arrays as InitArrays. A negative count throws OverflowException with
	/// nothing changed.
	/// </summary>
	public void InitArrays20(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Same twenty-one allocations as InitArrays, all default-filled.
	/// </summary>
	public void InitArrays21(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Matches InitArrays. With count 4, iFontY becomes {0, 0, 0, 0}.
	/// </summary>
	public void InitArrays22(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Performs the InitArrays allocations and leaves every non-array field unchanged.
	/// </summary>
	public void InitArrays23(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}

	/// <summary>
	/// Same as InitArrays: every array group is rebuilt at length count, and any earlier array
	/// contents are dropped.
	/// </summary>
	public void InitArrays24(int count)
	{
		this.sEtcFront = new string[count];
		this.iEtcFrontX = new int[count];
		this.iEtcFrontY = new int[count];

		this.sEtcBack = new string[count];
		this.iEtcBackX = new int[count];
		this.iEtcBackY = new int[count];

		this.sPet = new string[count];
		this.iPetX = new int[count];
		this.iPetY = new int[count];

		this.sSpeechBubble = new string[count];
		this.sSpeechBubbleText = new string[count];
		this.iSpeechBubbleX = new int[count];
		this.iSpeechBubbleY = new int[count];

		this.sFont = new string[count];
		this.iFontX = new int[count];
		this.iFontY = new int[count];

		this.bMEtcFront = new bool[count];
		this.bMEtcBack = new bool[count];
		this.bMPet = new bool[count];
		this.bMSpeechBubble = new bool[count];
		this.bMFont = new bool[count];
	}
}
