using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

#region InAppController
public partial class InAppController : MonoBehaviour, IStoreListener
{
	//---------------------------------------------------------------------[Buy]
	public void RegisterProducts ()
	{
		if(IsInitialized())
		{
			return;
		}
		
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		{
			for(int i = 0; i < this.InAppACount; i++)
			{
				builder.AddProduct(this.productIdsA[i], ProductType.NonConsumable);
			}
		
			for(int i = 0; i < this.InAppBCount; i++)
			{
				builder.AddProduct(this.productIdsB[i], ProductType.Consumable);
			}
		
			for(int i = 1; i < this.InAppCCount; i++)
			{
				builder.AddProduct(this.productIdsC[i], ProductType.Consumable);
			}
		
			for(int i = 0; i < this.InAppDCount; i++)
			{
				builder.AddProduct(this.productIdsD[i], ProductType.NonConsumable);
			}
		
			for(int i = 1; i < this.InAppECount; i++)
			{
				builder.AddProduct(this.productIdsE[i], ProductType.Consumable);
			}
		}
			
		UnityPurchasing.Initialize(this, builder);
	}
	
	public void SetInAppPrice (ObscuredInt int_Num0, ObscuredInt int_Num1)
	{
		string recorder_State = string.Empty;
		{
			switch(int_Num0)
			{
				case 0: recorder_State = "InAppA"; this.CJPPEMPJBJH[int_Num1] = true; break;
				case 1: recorder_State = "InAppB"; this.NLHAOJJLJFN[int_Num1] = true; break;
				case 2: recorder_State = "InAppC"; this.ABNKFPAKGIN[int_Num1] = true; break;
				case 3: recorder_State = "InAppD"; this.HBLDOAIGCAI[int_Num1] = true; break;
				case 4: recorder_State = "InAppE"; this.KPJABEGCHMI[int_Num1] = true; break;
			}
		}
		
		ObscuredPrefs.SetBool(recorder_State + int_Num1.ToString(), true);
		ObscuredPrefs.Save();
		
		//初回購入時は広告削除
		if(int_Num0 == 4 && int_Num1 == 0 && !this.PBLFNFJAOIG.DayRecorder())
		{
			this.PBLFNFJAOIG.SetDayRecorder(true);
			
			this.GC_Controller.NoAds();
		}
		else
		{
			GetInAppProduct(int_Num0, int_Num1, true);
		}
		
		//正式な金額に書き換え
		switch(int_Num0)
		{
			case 0: this.Txt_InAppAPrice[int_Num1].text = this.BMBBFLHLOMG; break;
			case 1: this.Txt_InAppBPrice[int_Num1].text = this.BMBBFLHLOMG; break;
			case 2: this.Txt_InAppCPrice[int_Num1].text = this.BMBBFLHLOMG; break;
			case 3: this.Txt_InAppDPrice[int_Num1].text = this.BMBBFLHLOMG; break;
			case 4: this.Txt_InAppEPrice[int_Num1].text = this.BMBBFLHLOMG; break;
		}
	}
	//---------------------------------------------------------------------[Get]
	void GetInAppProduct (ObscuredInt int_Num0, ObscuredInt int_Num1, ObscuredBool bool_Enabled)
	{
		switch(int_Num0)
		{
			case 0:
				if(int_Num1 == 0)			for(int i = 0; i < this.GO_InAppA0.Length; i++)	this.GO_InAppA0[i].SetActive(bool_Enabled);
				else if(int_Num1 == 1)		for(int i = 0; i < this.GO_InAppA1.Length; i++) this.GO_InAppA1[i].SetActive(bool_Enabled);
				else if(int_Num1 == 2)		for(int i = 0; i < this.GO_InAppA2.Length; i++)	this.GO_InAppA2[i].SetActive(bool_Enabled);
				else if(int_Num1 == 3)		for(int i = 0; i < this.GO_InAppA3.Length; i++)	this.GO_InAppA3[i].SetActive(bool_Enabled);
				else if(int_Num1 == 4)		for(int i = 0; i < this.GO_InAppA4.Length; i++)	this.GO_InAppA4[i].SetActive(bool_Enabled);
				else if(int_Num1 == 5)		for(int i = 0; i < this.GO_InAppA5.Length; i++)	this.GO_InAppA5[i].SetActive(bool_Enabled);
				else if(int_Num1 == 6)		for(int i = 0; i < this.GO_InAppA6.Length; i++)	this.GO_InAppA6[i].SetActive(bool_Enabled);
				break;
			
			case 1:
				if(int_Num1 == 0)			for(int i = 0; i < this.GO_InAppB0.Length; i++)	this.GO_InAppB0[i].SetActive(bool_Enabled);
				else if(int_Num1 == 1)		for(int i = 0; i < this.GO_InAppB1.Length; i++) this.GO_InAppB1[i].SetActive(bool_Enabled);
				else if(int_Num1 == 2)		for(int i = 0; i < this.GO_InAppB2.Length; i++)	this.GO_InAppB2[i].SetActive(bool_Enabled);
				else if(int_Num1 == 3)		for(int i = 0; i < this.GO_InAppB3.Length; i++)	this.GO_InAppB3[i].SetActive(bool_Enabled);
				else if(int_Num1 == 4)		for(int i = 0; i < this.GO_InAppB4.Length; i++)	this.GO_InAppB4[i].SetActive(bool_Enabled);
				else if(int_Num1 == 5)		for(int i = 0; i < this.GO_InAppB5.Length; i++)	this.GO_InAppB5[i].SetActive(bool_Enabled);
				else if(int_Num1 == 6)		for(int i = 0; i < this.GO_InAppB6.Length; i++)	this.GO_InAppB6[i].SetActive(bool_Enabled);
				else if(int_Num1 == 7)		for(int i = 0; i < this.GO_InAppB7.Length; i++)	this.GO_InAppB7[i].SetActive(bool_Enabled);
				else if(int_Num1 == 8)		for(int i = 0; i < this.GO_InAppB8.Length; i++)	this.GO_InAppB8[i].SetActive(bool_Enabled);
				break;
			
			case 2:
				if(int_Num1 == 0)			for(int i = 0; i < this.GO_InAppC0.Length; i++)	this.GO_InAppC0[i].SetActive(bool_Enabled);
				else if(int_Num1 == 1)		for(int i = 0; i < this.GO_InAppC1.Length; i++) this.GO_InAppC1[i].SetActive(bool_Enabled);
				else if(int_Num1 == 2)		for(int i = 0; i < this.GO_InAppC2.Length; i++)	this.GO_InAppC2[i].SetActive(bool_Enabled);
				else if(int_Num1 == 3)		for(int i = 0; i < this.GO_InAppC3.Length; i++)	this.GO_InAppC3[i].SetActive(bool_Enabled);
				else if(int_Num1 == 4)		for(int i = 0; i < this.GO_InAppC4.Length; i++)	this.GO_InAppC4[i].SetActive(bool_Enabled);
				else if(int_Num1 == 5)		for(int i = 0; i < this.GO_InAppC5.Length; i++)	this.GO_InAppC5[i].SetActive(bool_Enabled);
				else if(int_Num1 == 6)		for(int i = 0; i < this.GO_InAppC6.Length; i++)	this.GO_InAppC6[i].SetActive(bool_Enabled);
				else if(int_Num1 == 7)		for(int i = 0; i < this.GO_InAppC7.Length; i++)	this.GO_InAppC7[i].SetActive(bool_Enabled);
				break;
			
			case 3:
				if(int_Num1 == 0)			for(int i = 0; i < this.GO_InAppD0.Length; i++)	this.GO_InAppD0[i].SetActive(bool_Enabled);
				else if(int_Num1 == 1)		for(int i = 0; i < this.GO_InAppD1.Length; i++) this.GO_InAppD1[i].SetActive(bool_Enabled);
				else if(int_Num1 == 2)		for(int i = 0; i < this.GO_InAppD2.Length; i++)	this.GO_InAppD2[i].SetActive(bool_Enabled);
				else if(int_Num1 == 3)		for(int i = 0; i < this.GO_InAppD3.Length; i++)	this.GO_InAppD3[i].SetActive(bool_Enabled);
				else if(int_Num1 == 4)		for(int i = 0; i < this.GO_InAppD4.Length; i++)	this.GO_InAppD4[i].SetActive(bool_Enabled);
				else if(int_Num1 == 5)		for(int i = 0; i < this.GO_InAppD5.Length; i++)	this.GO_InAppD5[i].SetActive(bool_Enabled);
				break;
			
			case 4:
				if(int_Num1 == 1)			for(int i = 0; i < this.GO_InAppE1.Length; i++)	this.GO_InAppE1[i].SetActive(bool_Enabled);
				else if(int_Num1 == 2)		for(int i = 0; i < this.GO_InAppE2.Length; i++) this.GO_InAppE2[i].SetActive(bool_Enabled);
				else if(int_Num1 == 3)		for(int i = 0; i < this.GO_InAppE3.Length; i++)	this.GO_InAppE3[i].SetActive(bool_Enabled);
				else if(int_Num1 == 4)		for(int i = 0; i < this.GO_InAppE4.Length; i++)	this.GO_InAppE4[i].SetActive(bool_Enabled);
				else if(int_Num1 == 5)		for(int i = 0; i < this.GO_InAppE5.Length; i++)	this.GO_InAppE5[i].SetActive(bool_Enabled);
				else if(int_Num1 == 6)		for(int i = 0; i < this.GO_InAppE6.Length; i++)	this.GO_InAppE6[i].SetActive(bool_Enabled);
				else if(int_Num1 == 7)		for(int i = 0; i < this.GO_InAppE7.Length; i++)	this.GO_InAppE7[i].SetActive(bool_Enabled);
				else if(int_Num1 == 8)		for(int i = 0; i < this.GO_InAppE8.Length; i++)	this.GO_InAppE8[i].SetActive(bool_Enabled);
				else if(int_Num1 == 9)		for(int i = 0; i < this.GO_InAppE9.Length; i++)	this.GO_InAppE9[i].SetActive(bool_Enabled);
				else if(int_Num1 == 10)		for(int i = 0; i < this.GO_InAppE10.Length; i++)this.GO_InAppE10[i].SetActive(bool_Enabled);
				else if(int_Num1 == 11)		for(int i = 0; i < this.GO_InAppE11.Length; i++)this.GO_InAppE11[i].SetActive(bool_Enabled);
				else if(int_Num1 == 12)		for(int i = 0; i < this.GO_InAppE12.Length; i++)this.GO_InAppE12[i].SetActive(bool_Enabled);
				break;
		}
	}
	//---------------------------------------------------------------------[Init]
	public void OnInitializeFailed (InitializationFailureReason error)
	{
	}
	
	public void HandleStoreInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		this.m_StoreController = controller;
		this.m_StoreExtensionProvider = extensions;
		
		UpdatePurchase();
	}
	
	//---------------------------------------------------------------------[Purchase]
	public void OnPurchaseFailed (Product p, PurchaseFailureReason reason)
	{
		this.IC_Controller.FailBuyInapp(reason.ToString());
	}
	
	public PurchaseProcessingResult ProcessPurchaseReceipt (PurchaseEventArgs e)
	{
		bool validPurchase = false;
		
		var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
		
		try
		{
			// 購入品のレシートを検証する
			var result = validator.Validate(e.purchasedProduct.receipt);
		}
		catch (IAPSecurityException exception)
		{
			validPurchase = true;
		}
		
		if(validPurchase)
		{
			SetInApp(e.purchasedProduct.definition.id.ToString());
		}
		
		return PurchaseProcessingResult.Complete;
	}
	
	//---------------------------------------------------------------------[Button]
	public void OnCallOKayWindow ()
	{
		Time.timeScale = 0;
		
		this.MyGameData.SetShowInAppPopup(true);
		
		this.GO_Window.SetActive(true);
	}
	
	//---------------------------------------------------------------------[Delete]
	void ReleaseOnDestroy ()
	{
		this.MyGameData = null;
		
		//---------------------------------------------------------------------[Sound]
		this.SC_Sounds = null;
		
		//---------------------------------------------------------------------[Window]
		this.GO_Panel = null;
		this.GO_Window = null;
		this.GO_Okay = null;
		this.GO_Restore = null;
		this.Txt_Restore = null;
		this.GO_Accept = null;
		
		//---------------------------------------------------------------------[Controller]
		this.GC_Controller = null;
		this.IC_Controller = null;
		this.IBC_Controller = null;
		
		//---------------------------------------------------------------------[Category]
		for(int i = 0; i < this.InAppACount; i++)
		{
			this.Txt_InAppATitle[i] = null;
			this.Txt_InAppAPrice[i] = null;
		}
		
		for(int i = 0; i < this.InAppBCount; i++)
		{
			this.Txt_InAppBTitle[i] = null;
			this.Txt_InAppBPrice[i] = null;
		}
		
		for(int i = 0; i < this.InAppCCount; i++)
		{
			this.Txt_InAppCTitle[i] = null;
			this.Txt_InAppCPrice[i] = null;
		}
		
		for(int i = 1; i < this.InAppDCount; i++)
		{
			this.Txt_InAppDTitle[i] = null;
			this.Txt_InAppDPrice[i] = null;
		}
		
		for(int i = 1; i < this.InAppECount; i++)
		{
			this.Txt_InAppETitle[i] = null;
			this.Txt_InAppEPrice[i] = null;
		}
		
		for(int i = 1; i < 6; i++)
		{
			this.Img_Category[i] = null;
			this.GO_Contents[i] = null;
		}
		
		this.SR_Contents = null;
		
		for(int i = 1; i < this.GO_InAppA0.Length; i++)		this.GO_InAppA0[i] = null;
		for(int i = 0; i < this.GO_InAppA1.Length; i++)		this.GO_InAppA1[i] = null;
		for(int i = 0; i < this.GO_InAppA2.Length; i++)		this.GO_InAppA2[i] = null;
		for(int i = 0; i < this.GO_InAppA3.Length; i++)		this.GO_InAppA3[i] = null;
		for(int i = 1; i < this.GO_InAppA4.Length; i++)		this.GO_InAppA4[i] = null;
		for(int i = 1; i < this.GO_InAppA5.Length; i++)		this.GO_InAppA5[i] = null;
		for(int i = 0; i < this.GO_InAppA6.Length; i++)		this.GO_InAppA6[i] = null;
		
		for(int i = 0; i < this.GO_InAppB0.Length; i++)		this.GO_InAppB0[i] = null;
		for(int i = 1; i < this.GO_InAppB1.Length; i++)		this.GO_InAppB1[i] = null;
		for(int i = 0; i < this.GO_InAppB2.Length; i++)		this.GO_InAppB2[i] = null;
		for(int i = 1; i < this.GO_InAppB3.Length; i++)		this.GO_InAppB3[i] = null;
		for(int i = 1; i < this.GO_InAppB4.Length; i++)		this.GO_InAppB4[i] = null;
		for(int i = 1; i < this.GO_InAppB5.Length; i++)		this.GO_InAppB5[i] = null;
		for(int i = 1; i < this.GO_InAppB6.Length; i++)		this.GO_InAppB6[i] = null;
		for(int i = 1; i < this.GO_InAppB7.Length; i++)		this.GO_InAppB7[i] = null;
		for(int i = 0; i < this.GO_InAppB8.Length; i++)		this.GO_InAppB8[i] = null;
		
		for(int i = 1; i < this.GO_InAppC0.Length; i++)		this.GO_InAppC0[i] = null;
		for(int i = 1; i < this.GO_InAppC1.Length; i++)		this.GO_InAppC1[i] = null;
		for(int i = 0; i < this.GO_InAppC2.Length; i++)		this.GO_InAppC2[i] = null;
		for(int i = 1; i < this.GO_InAppC3.Length; i++)		this.GO_InAppC3[i] = null;
		for(int i = 0; i < this.GO_InAppC4.Length; i++)		this.GO_InAppC4[i] = null;
		for(int i = 1; i < this.GO_InAppC5.Length; i++)		this.GO_InAppC5[i] = null;
		for(int i = 1; i < this.GO_InAppC6.Length; i++)		this.GO_InAppC6[i] = null;
		for(int i = 0; i < this.GO_InAppC7.Length; i++)		this.GO_InAppC7[i] = null;
		
		for(int i = 0; i < this.GO_InAppD0.Length; i++)		this.GO_InAppD0[i] = null;
		for(int i = 0; i < this.GO_InAppD1.Length; i++)		this.GO_InAppD1[i] = null;
		for(int i = 0; i < this.GO_InAppD2.Length; i++)		this.GO_InAppD2[i] = null;
		for(int i = 1; i < this.GO_InAppD3.Length; i++)		this.GO_InAppD3[i] = null;
		for(int i = 1; i < this.GO_InAppD4.Length; i++)		this.GO_InAppD4[i] = null;
		for(int i = 0; i < this.GO_InAppD5.Length; i++)		this.GO_InAppD5[i] = null;
		
		for(int i = 0; i < this.GO_InAppE1.Length; i++)		this.GO_InAppE1[i] = null;
		for(int i = 0; i < this.GO_InAppE2.Length; i++)		this.GO_InAppE2[i] = null;
		for(int i = 0; i < this.GO_InAppE3.Length; i++)		this.GO_InAppE3[i] = null;
		for(int i = 0; i < this.GO_InAppE4.Length; i++)		this.GO_InAppE4[i] = null;
		for(int i = 1; i < this.GO_InAppE5.Length; i++)		this.GO_InAppE5[i] = null;
		for(int i = 0; i < this.GO_InAppE6.Length; i++)		this.GO_InAppE6[i] = null;
		for(int i = 0; i < this.GO_InAppE7.Length; i++)		this.GO_InAppE7[i] = null;
		for(int i = 0; i < this.GO_InAppE8.Length; i++)		this.GO_InAppE8[i] = null;
		for(int i = 1; i < this.GO_InAppE9.Length; i++)		this.GO_InAppE9[i] = null;
		for(int i = 0; i < this.GO_InAppE10.Length; i++)	this.GO_InAppE10[i] = null;
		for(int i = 1; i < this.GO_InAppE11.Length; i++)	this.GO_InAppE11[i] = null;
		for(int i = 0; i < this.GO_InAppE12.Length; i++)	this.GO_InAppE12[i] = null;
	}
}
#endregion
