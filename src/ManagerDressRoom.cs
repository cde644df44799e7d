/*
 * Runs the character dress-up screen. On Awake it registers itself as the singleton, gathers the
 * model's materials, and restores the chosen save slot's textures, weapons and helmet from
 * ManagerGame, or else applies one default texture for the slot. Picking a category button
 * (ButtonSelectPart, then waitUI) sets partOfCharacter, useName and handSelect, rebuilds the
 * visible item list and refreshes each ChangePart's price or unlock state; ButtonChangePart then
 * reads that state to charge diamonds and apply the item, so a category must be chosen before an
 * item. A separate path hides the UI, saves a double-resolution screenshot, plays a flash fade and
 * may show an interstitial ad, while rewarded ads add diamonds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using UnityEngine.UI;

public class ManagerDressRoom : MonoBehaviour
{
	string log = "Log";

	private static ManagerDressRoom _instance;
	/// <summary>
	/// Looks the component up in the scene only while _instance is null; Awake assigns it, so later
	/// reads skip the search. Before Awake runs it returns null if no ManagerDressRoom exists in
	/// the scene.
	/// </summary>
	public static ManagerDressRoom Instance {
		get {
			if (_instance == null) {
				_instance = GameObject.FindObjectOfType<ManagerDressRoom>();
			}
			return _instance;
		}
	}

	public bool Ge_Orbit = false;
	public TouchPlayer touchPlayer;
	
	public bool isTakeHiResShot = false;
	public Image bgTexture;
	public List<Sprite> listBG;
	public GUIController_DressRoom guiController;
	private DateTime captureTime;
	public GameObject showModel;
	public GameObject slicedTopParts;
	public Slider SlicedParts;
	public Slider slider;
	/// <summary>
	/// Index chosen by eventChangeValueUnPlus from which band slider.value falls in; values at or
	/// above 8.4 leave it unchanged.
	/// </summary>
	public int slot;

	public CaptureAndSave snapShot;

	public GameObject showIAPShow;
	public bool checkCapture = false;
	public GameObject showPopupSavePic;
	public GameObject showPopupVideoAds;
	public GameObject showPopupDiamond;
	public GameObject showPopupNotEnDiamond;
	public GameObject panel;
	public List<Text> listText;
	public GameObject model;
	public List<Material> materials;
	/// <summary>
	/// 1-based item number parsed from the pressed button's name; passed unchanged to
	/// RandomPoseControll.ButtonSelectPose.
	/// </summary>
	int numberForPose;
	public List<Texture> modelTexture;
	
	public List<GameObject> modelHelm;
	/// <summary>
	/// Kept equal to oldSelectHelm when a helmet is shown, and set to -1 when the Helm button
	/// removes it.
	/// </summary>
	public int numberHelm;
	public PartOfCharacter partOfCharacter;
	public GameObject weaponRight;
	public GameObject weaponLeft;
	public GameObject disableWeapon;
	public Image imgWeaponRight,imgWeaponLeft,imgHat;
	public SceneSelect selectHome;
	
	int partNumber;
	int number;
	public GameObject forSurPrise;
	
	/// <summary>
	/// useName is the category text taken from the category button name by waitUI; it is matched
	/// against the part of each material name before its first space. useName2 is tested only when
	/// non-empty, and useName3 and useName4 only when both earlier ones are non-empty.
	/// </summary>
	public string useName,useName2,useName3,useName4;
	/// <summary>
	/// The ChangePart entries for the current category, rebuilt by LoopCheckPartScprit; entry i
	/// stands for characterDataAll[i], modelTexture[i] and modelHelm[i], so item numbers index all
	/// of these lists.
	/// </summary>
	public List<ChangePart> changeParts;
	/// <summary>
	/// Every ChangePart under panel, collected once in Awake; LoopCheckPartScprit takes a prefix of
	/// it for each category.
	/// </summary>
	public List<ChangePart> changePartsObj;
	
	public RectTransform abc;
	
	/// <summary>
	/// Running index used by CheackUnlockPart to pair each ChangePart with its characterDataAll
	/// entry; it is reset to 0 when that method ends.
	/// </summary>
	public int numberChararcter;
	
	/// <summary>
	/// 0 means the left hand and 1 the right hand; waitUI sets it from the LeftArm and RightArm
	/// buttons, and ButtonChangePart and ButtonDisArmWeapon use it to choose which hand object to
	/// change.
	/// </summary>
	public int handSelect;
	
	public Sprite disHelmImg,showHelmImg;
	public Sprite disArmLeftImg,disArmRightImg,showArmLeftImg,showArmRightImg;
	/// <summary>
	/// True while the matching weapon or helmet is shown; waitUI reads them so that pressing an
	/// occupied slot's button first removes what it holds.
	/// </summary>
	public bool isArmRight,isArmLeft,isEnableHelm;
	public GameObject helmMain;
	public GameObject partname;
	int checkPart;
	public string check;
	/// <summary>
	/// loop is set by checkAnimaLoopStart and checkAnimaLoopFinish and cleared once by FixedUpdate;
	/// when firstloop is true, ButtonSelectPart does nothing while loop is true.
	/// </summary>
	public bool loop, firstloop;

	public GameObject setShowSurprise;
	
	public Text text;
	public Image flashBlank;
	public float fadetime;
	
	public GameObject PanelTopMainObj;
	public GameObject controllItween;
	public GameObject[] PartsSlot1;
	public GameObject[] PartsSlot2;
	public GameObject[] PartsSlot3;
	public GameObject Part1;
	public GameObject Part2;
	public GameObject Part3;
	public GameObject Part4;
	
	public Vector3 part1;
	public Vector3 part2;
	public Vector3 part3;
	public Vector3 part4;
	public float timeToTargeted;
	
	public GameObject uiShowDiamond;
	public string pose;
	
	/// <summary>
	/// Index into modelHelm of the helmet now shown, or -1 for none; it is needed so the previous
	/// helmet can be hidden before another one is shown.
	/// </summary>
	private int oldSelectHelm = -1;
	
	void Awake(){
		_instance = this;
		
		oldSelectHelm = -1;
		Debug.Log("showModelsliced.transform.childCount :"+slicedTopParts.transform.childCount);
		updateDiamond();
		
		// Collects all ChangePart components under panel once; LoopCheckPartScprit later relies on
		// this list having at least 20 entries.
		changePartsObj.AddRange(panel.GetComponentsInChildren<ChangePart>());
		// Every sprite found in the Resources gui/UiBG folder is appended; ButtonChangePart
		// indexes this list by item number for part 7.
		listBG.AddRange(Resources.LoadAll<Sprite>("gui/UiBG/"));
		// ส่วนของการกำหนดพาท ใน ภาพ ออก ตอน save
		snapShot.SetAlbumPath("/mnt/sdcard/DCIM/MyCraft_ScreenShot");
		// Renderer.materials returns this renderer's own material instances, so setting their
		// mainTexture changes only this model; their order is the order partColor indexes.
		materials.AddRange(model.GetComponent<SkinnedMeshRenderer>().materials);
		if(ManagerGame.Instance.loadDataCharacterScene){
			// Only the slot equal to slotUse is restored. partColor values are 1-based:
			// partColor[2] = 3 puts textureChList[2] on materials[2]. partColor must not hold more
			// entries than there are materials.
			for (int i = 0; i < 5; i++) {
				if(ManagerGame.Instance.configData.slotUse == i){
					for (int j = 0; j < ManagerGame.Instance.configData.saveCharacter[i].partColor.Count; j++) {
						materials[j].mainTexture = ManagerGame.Instance.textureChList[ManagerGame.Instance.configData.saveCharacter[i].partColor[j] - 1];
					}
				}
			}
			// Weapon ids are 1-based as well: weaponLeftRenderer = 4 takes the texture of
			// textureWeaponList[3] and the mesh objWeaponList[3]. The hand icon switches to the
			// remove sprite so the next press of that hand button removes it.
			if(ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].hasWeaponLeft){
				weaponLeft.SetActive(true);
				weaponLeft.GetComponent<MeshRenderer>().material.mainTexture = ManagerGame.Instance.textureWeaponList[ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].weaponLeftRenderer - 1].mainTexture;
				weaponLeft.GetComponent<MeshFilter>().mesh = ManagerGame.Instance.objWeaponList[ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].weaponLeftRenderer - 1];
				imgWeaponLeft.sprite = disArmLeftImg;
				isArmLeft = true;
			}
			if(ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].hasWeaponRight){
				weaponRight.SetActive(true);
				weaponRight.GetComponent<MeshRenderer>().material.mainTexture = ManagerGame.Instance.textureWeaponList[ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].weaponRightRenderer - 1].mainTexture;
				weaponRight.GetComponent<MeshFilter>().mesh = ManagerGame.Instance.objWeaponList[ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].weaponRightRenderer - 1];
				imgWeaponRight.sprite = disArmRightImg;
				isArmRight = true;
			}
			// A helm value of 0 means no helmet. Any other value indexes modelHelm directly,
			// without subtracting 1, and is stored in oldSelectHelm so a later helmet change can
			// hide it.
			if(ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].helm != 0){
				isEnableHelm = true;
				modelHelm[ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].helm].SetActive(true);
				oldSelectHelm = ManagerGame.Instance.configData.saveCharacter[ManagerGame.Instance.configData.slotUse].helm;
				numberHelm = oldSelectHelm;
				imgHat.sprite = disHelmImg;
			}
		}
		else{
			// With no saved character, every material gets the same texture chosen by slot:
			// slotUse 2 gives every material modelTexture[2].
			foreach (var mat in materials) {
				mat.mainTexture = modelTexture[ManagerGame.Instance.configData.slotUse];
			}
		}
	}
	
	//Reference Link:http://forum.unity3d.com/threads/anyone-integrated-googles-image-sharing-views.113337/
	public void TakeHiResShot()
	{	
		Debug.Log("Taking Screenshot");
		// Builds a timestamped PNG name inside persistentDataPath, so each shot taken in a
		// different second gets its own file.
		string timeStamp = DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss");
		string filename = "screenshot_"+timeStamp+".png";
		string directorty =  Application.persistentDataPath;
		filename = Path.Combine(directorty, filename);
		// Unity writes this screenshot at the end of the frame, so the file does not exist yet
		// when the call returns.
		Application.CaptureScreenshot(filename);
		File.WriteAllText(Application.persistentDataPath + "/SaveGame.txt","aaaaaaaaaa");
		Application.OpenURL(directorty);
		isTakeHiResShot = true;
	}

	public void eventTopPanelPart(float value)
	{
		// Subtracting (x + value*300, 0) from the current position leaves x equal to -value*300
		// whatever x was: x 100 with value 0.5 gives 100 - 250 = -150. y is unchanged, since 0 is
		// subtracted.
		slicedTopParts.transform.localPosition -= new Vector3 (slicedTopParts.transform.localPosition.x + (value * 300),0);
	}

	public void eventChangeValuePlus(float value)
	{
		// Adding (value - x, 0) sets x to value and keeps y: x 3 with value 5 ends at 5.
		showModel.transform.position += new Vector3 (value - showModel.transform.position.x,0);
	}
	
	public void eventChangeValueUnPlus(float value)
	{
		// Subtracting (x + 2*value, y) sets x to -2*value and y to 0: x 3, y 1 and value 1.5 give
		// x -3, y 0. The slot below comes from slider.value, not from the parameter; 2.0 falls in
		// the second band, so slot becomes 1.
		showModel.transform.position -= new Vector3 (showModel.transform.position.x + value + value,showModel.transform.position.y);
		if (slider.value < 1.21f) {
			slot = 0;
		}else if(slider.value < 2.41f){
			slot = 1;
		}else if(slider.value < 3.61f){
			slot = 2;
		}else if(slider.value < 4.81f){
			slot = 3;
		}else if(slider.value < 6.1f){
			slot = 4;
		}else if(slider.value < 7.2f){
			slot = 5;
		}else if(slider.value < 8.4f){
			slot = 6;
		}
	}

	public void eventShowPoPupFreeDiamond()
	{
		
	}

	void OnEnable(){
		// Subscribed here and removed in OnDisable, so the static events do not keep calling this
		// component after it is disabled or destroyed.
		CaptureAndSaveEventListener.onError += OnError;
		CaptureAndSaveEventListener.onSuccess += OnSuccess;
	}

	void OnDisable(){
		CaptureAndSaveEventListener.onError -= OnError;
		CaptureAndSaveEventListener.onSuccess -= OnSuccess;
	}

	void OnError(string error)
	{
	}

	void OnSuccess(string msg)
	{
	}

	void OnGUI(){
	}

	public void SaveFullScreen()
	{
		// Saves at screen resolution into the album path set in Awake.
		snapShot.CaptureAndSaveToAlbum(ImageType.PNG);
	}

	public void SaveFullScreenDoubleX2()
	{
		// Moves every PartsSlot2 panel and the top bar out of view before the shot.
		// ComingAfterCapture does nothing unless checkCapture is set, so the capture runs only
		// after this method.
		foreach (var part in PartsSlot2) {
			// New API.
			GAui scriptMove = part.GetComponent< GAui >();
			scriptMove.MoveOut( GUIAnimSystem.eGUIMove.SelfAndChildren );
		}
		guiController.TopMoveOut();
		checkCapture = true;
	}

	public void ComingAfterCapture()
	{
		if (checkCapture) {
			StartCoroutine(waitCap());
		}
	}

	IEnumerator waitCap()
	{
		// Renders Camera.main at twice the screen width and height, e.g. 1280x720 gives 2560x1440,
		// and saves it to the album.
		snapShot.CaptureAndSaveToAlbum(Screen.width * 2,Screen.height * 2,Camera.main,ImageType.PNG);
		// The short wait comes before the flash overlay and fade start.
		yield return new WaitForSeconds(0.05f);
		flashBlank.gameObject.SetActive(true);
		FadeIn();
		// Reconfigures the first PartsSlot2 panel's move-in to slide from local (0, 1000, 0) over
		// 0.5 seconds, then names moveBackComplete on this object as the callback when it
		// finishes.
		GAui tempMove = PartsSlot2[0].GetComponent< GAui >();
		tempMove.m_MoveIn.Enable = true;
		tempMove.m_MoveIn.Time = 0.5f;
		tempMove.m_MoveIn.MoveFrom = GUIAnim.ePosMove.LocalPosition;
		tempMove.m_MoveIn.Position = new Vector3(0, 1000, 0);								
		tempMove.MoveIn( GUIAnimSystem.eGUIMove.SelfAndChildren );
		tempMove.m_MoveIn.CallbackWhenFinished.m_Method = "moveBackComplete";
		tempMove.m_MoveIn.CallbackWhenFinished.m_Reciever = this.gameObject;
		// Cleared so further ComingAfterCapture calls do nothing until SaveFullScreenDoubleX2 runs
		// again.
		checkCapture = false;
	}

	public void moveBackComplete()
	{
		Debug.Log ("moveBackComplete moveBackComplete moveBackComplete");
		// Without ad removal, sound is muted and an interstitial is requested;
		// adsInterstitialCallBackDress unmutes for any result string.
		if(!ManagerGame.Instance.configData.isRemoveAds){
			ManagerSound.Instance.MuteSoundAllForAds();
			ManagerGame.Instance.adsManager.onClickShowInterstitial();
			ManagerGame.Instance.adsManager.updateCallback(adsInterstitialCallBackDress);
		}
	}
	
	void adsInterstitialCallBackDress(string result)
	{
		ManagerSound.Instance.UnMuteSoundAllForAds();
	}

	public void DisableIAPPopup()
	{
		showIAPShow.SetActive(false);
		showModel.SetActive(true);
	}

	public void SetValue(float value)
	{
		// iTween calls this every update of the FadeIn tween with the current alpha. Each call
		// starts another waitOut, so the save popup stays visible until two seconds after the last
		// update.
		flashBlank.color = new Color (flashBlank.color.r,flashBlank.color.g,flashBlank.color.b,value);
		StartCoroutine(waitOut(2f));
	}

	public void onCheck()
	{
		flashBlank.gameObject.SetActive(false);
	}

	public void FadeIn()
	{
		// Tweens a value linearly from 1 to 0 over fadetime seconds, sending each value to
		// SetValue and calling onCheck at the end to hide the flash image.
		iTween.ValueTo(this.gameObject,iTween.Hash("from",1,"to",0,"time",fadetime,"easetype","linear","onupdate","SetValue","oncomplete","onCheck"));
	}

	IEnumerator waitOut(float waitSec)
	{
		showPopupSavePic.SetActive (true);
		yield return new WaitForSeconds (waitSec);
		showPopupSavePic.SetActive (false);
	}

	public void DisableSavePicPopup()
	{
		showPopupSavePic.SetActive (false);
	}
	
	public void Button_ClickWatchAds()
	{
		// When ads are removed this does nothing. Otherwise the model is hidden while the rewarded
		// ad plays, and adsVideoCallback shows it again.
		if(!ManagerGame.Instance.configData.isRemoveAds){
			showModel.SetActive(false);
			ManagerSound.Instance.MuteSoundAllForAds();
			ManagerGame.Instance.adsManager.onClickShowRewardAds();
			ManagerGame.Instance.adsManager.updateCallback(adsVideoCallback);
		}
	}
	
	void adsVideoCallback(string result)
	{
		// Only the exact string "success" grants diamonds: 10 diamonds plus a
		// freeDiamonGivePerRound of 5 gives 15, which is saved at once. Any other result just
		// restores the popups and the model.
		if(result.Equals("success"))
		{
			showPopupDiamond.SetActive (true);
			ManagerGame.Instance.configData.diamond += ManagerGame.Instance.configData.freeDiamonGivePerRound;
			ManagerGame.Instance.Save();
		}
		else if(result.Equals("fail"))
		{
		}
		ManagerSound.Instance.UnMuteSoundAllForAds();
		showPopupNotEnDiamond.SetActive (false);
		showPopupVideoAds.SetActive (false);
		showModel.SetActive(true);
		slicedTopParts.SetActive(true);
	}
	
	public void ShowPopupNotEnDiamond()
	{
		// Hides the model and the top parts panel while the popup is shown; adsVideoCallback and
		// ButtonDisaleUIPopup show them again.
		showPopupNotEnDiamond.SetActive (true);
		showModel.SetActive(false);
		slicedTopParts.SetActive(false);
	}
	
	public void ButtonDisaleUIPopup()
	{
		showIAPShow.SetActive (false);
		showPopupVideoAds.SetActive (false);
		showPopupDiamond.SetActive (false);
		showPopupNotEnDiamond.SetActive (false);
		showModel.SetActive(true);
		slicedTopParts.SetActive(true);
	}

	public void DisaleTextOnButton()
	{
		// AddRange appends on every call, so listText gains the same Text components again each
		// time; clearing text that is already empty changes nothing.
		listText.AddRange (Part2.GetComponentsInChildren<Text>());
		listText.AddRange (Part3.GetComponentsInChildren<Text>());
		listText.AddRange (Part4.GetComponentsInChildren<Text>());
		foreach (var txt in listText) {
			txt.text = string.Empty;
		}
	}
	
	void Start(){
		ManagerGame.Instance.DisableBanner ();
	}
	
	public void ButtonHome()
	{
		selectHome = SceneSelect.Scene_MainMenu;
		
		ManagerGame.Instance.SelectSceneToGo (selectHome);
	}
	
	public void abce(){
		PanelTopMainObj.SetActive(false);
	}
	
	public void ButtonChangePart(int numberSurpise)
	{
		// numberSurpise indexes characterDataAll, changeParts, modelHelm and modelTexture
		// together. Only part 7 skips the purchase logic; part 8 falls through into it.
		partNumber = (int)partOfCharacter;
		if(partNumber == 8){
		}
		if(partNumber == 7){
		}
		else{
			// The item is bought when diamonds are at least the price and it is still locked; an
			// exact match is accepted and leaves 0. The unlock is saved and the list refreshed
			// before the item is applied.
			if(ManagerGame.Instance.configData.diamond >= ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].price && !ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].unlock){
				ManagerGame.Instance.configData.diamond -= ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].price;
				ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].unlock = true;
				ManagerGame.Instance.Save();
				CheackUnlockPart();
				// For part 6, the chosen hand copies the mesh and material of the item's weapon
				// object and switches its icon to the remove sprite.
				if(partNumber == 6 && handSelect == 1){
					weaponRight.SetActive(true);
					changeParts[numberSurpise].weapon.SetActive(true);
					imgWeaponRight.sprite = disArmRightImg;
					isArmRight = true;
					MeshFilter itemFilter = changeParts[numberSurpise].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[numberSurpise].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponRight.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponRight.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 6 && handSelect == 0){
					weaponLeft.SetActive(true);
					changeParts[numberSurpise].weapon.SetActive(true);
					imgWeaponLeft.sprite = disArmLeftImg;
					isArmLeft = true;
					MeshFilter itemFilter = changeParts[numberSurpise].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[numberSurpise].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponLeft.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponLeft.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 5){
					helmMain.SetActive(true);
					isEnableHelm = true;
					partname.GetComponent<Image>().sprite = disHelmImg;
					Debug.Log("oldSelectHelm Before"+oldSelectHelm);
					if(oldSelectHelm != -1){
						modelHelm[oldSelectHelm].SetActive(false);
						modelHelm[numberSurpise].SetActive(true);
					}
					else{
						modelHelm[numberSurpise].SetActive(true);
					}
					oldSelectHelm = numberSurpise;
					numberHelm = numberSurpise;
					Debug.Log("oldSelectHelm After"+oldSelectHelm);
				}
				else{
					// Every other part recolors the model: a material named "Body (Instance)" has
					// the prefix "Body", so it gets modelTexture[numberSurpise] when useName is
					// "Body".
					foreach (var mat in materials) {
						string[] partName = mat.name.Split(" "[0]);
						if(partName[0].Equals(useName)){
							mat.mainTexture = modelTexture[numberSurpise];
						}
						if(useName2 != string.Empty){
							if(partName[0].Equals(useName2)){
								mat.mainTexture = modelTexture[numberSurpise];
							}
							if(useName3 != string.Empty){
								if(partName[0].Equals(useName3)){
									mat.mainTexture = modelTexture[numberSurpise];
								}
								if(partName[0].Equals(useName4)){
									mat.mainTexture = modelTexture[numberSurpise];
								}
							}
						}
					}			
				}
			}
			else if(ManagerGame.Instance.configData.diamond < ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].price && !ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].unlock){
				ShowPopupNotEnDiamond();
			}
			else if(ManagerGame.Instance.configData.character.characterDataAll[numberSurpise].parts[partNumber].unlock){
				if(partNumber == 6 && handSelect == 1){
					weaponRight.SetActive(true);
					changeParts[numberSurpise].weapon.SetActive(true);
					imgWeaponRight.sprite = disArmRightImg;
					isArmRight = true;
					MeshFilter itemFilter = changeParts[numberSurpise].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[numberSurpise].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponRight.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponRight.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 6 && handSelect == 0){
					weaponLeft.SetActive(true);
					changeParts[numberSurpise].weapon.SetActive(true);
					imgWeaponLeft.sprite = disArmLeftImg;
					isArmLeft = true;
					MeshFilter itemFilter = changeParts[numberSurpise].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[numberSurpise].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponLeft.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponLeft.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 5){
					helmMain.SetActive(true);
					isEnableHelm = true;
					partname.GetComponent<Image>().sprite = disHelmImg;
					Debug.Log("oldSelectHelm Before"+oldSelectHelm);
					if(oldSelectHelm != -1){
						modelHelm[oldSelectHelm].SetActive(false);
						modelHelm[numberSurpise].SetActive(true);
					}
					else{
						modelHelm[numberSurpise].SetActive(true);
					}
					oldSelectHelm = numberSurpise;
					numberHelm = numberSurpise;
					Debug.Log("oldSelectHelm After"+oldSelectHelm);
				}
				else{
					foreach (var mat in materials) {
						string[] partName = mat.name.Split(" "[0]);
						if(partName[0].Equals(useName)){
							mat.mainTexture = modelTexture[numberSurpise];
						}
						if(useName2 != string.Empty){
							if(partName[0].Equals(useName2)){
								mat.mainTexture = modelTexture[numberSurpise];
							}
							if(useName3 != string.Empty){
								if(partName[0].Equals(useName3)){
									mat.mainTexture = modelTexture[numberSurpise];
								}
								if(partName[0].Equals(useName4)){
									mat.mainTexture = modelTexture[numberSurpise];
								}
							}
						}
					}			
				}
			}
		}
		// Runs after any purchase, so the indicator and the diamond text show the new balance.
		CheckShowSurprise(partNumber);
		updateDiamond();
	}
	
	public void ButtonChangePart(GameObject thisGameObject)
	{
		// The button name is split on '_' and its third piece is the 1-based item number:
		// "Item_Part_3" gives numberForPose 3 and number 2. A name with fewer than three pieces,
		// or a non-numeric third piece, throws.
		string[] partName = thisGameObject.name.Split("_"[0]);
		number = int.Parse(partName[2]);
		numberForPose = int.Parse(partName[2]);
		number -=1;
		partNumber = (int)partOfCharacter;
		// Runs before any purchase here, so the indicator reflects the balance before this click.
		CheckShowSurprise(partNumber);
		// Part 8 passes the 1-based number to the pose script and then also goes through the price
		// logic below, since only part 7 is excluded from it.
		if(partNumber == 8){
			RandomPoseControll scr = this.gameObject.GetComponent<RandomPoseControll>();
			scr.ButtonSelectPose(numberForPose);
		}
		if(partNumber == 7){
			// Part 7 sets the background from listBG[number] without any price or unlock check.
			bgTexture.sprite = listBG[number];
		}
		else{
			if(ManagerGame.Instance.configData.diamond >= ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].price && !ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].unlock){
				ManagerGame.Instance.configData.diamond -= ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].price;
				ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].unlock = true;
				ManagerGame.Instance.Save();
				CheackUnlockPart();
				if(partNumber == 6 && handSelect == 1){
					weaponRight.SetActive(true);
					changeParts[number].weapon.SetActive(true);
					imgWeaponRight.sprite = disArmRightImg;
					isArmRight = true;
					MeshFilter itemFilter = changeParts[number].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[number].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponRight.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponRight.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 6 && handSelect == 0){
					weaponLeft.SetActive(true);
					changeParts[number].weapon.SetActive(true);
					imgWeaponLeft.sprite = disArmLeftImg;
					isArmLeft = true;
					MeshFilter itemFilter = changeParts[number].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[number].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponLeft.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponLeft.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 5){
					helmMain.SetActive(true);
					isEnableHelm = true;
					partname.GetComponent<Image>().sprite = disHelmImg;
					Debug.Log("oldSelectHelm Before"+oldSelectHelm);
					if(oldSelectHelm != -1){
						modelHelm[oldSelectHelm].SetActive(false);
						modelHelm[number].SetActive(true);
					}
					else{
						modelHelm[number].SetActive(true);
					}
					oldSelectHelm = number;
					numberHelm = number;
					Debug.Log("oldSelectHelm After"+oldSelectHelm);
				}
				else{
					foreach (var mat in materials) {
						string[] materialName = mat.name.Split(" "[0]);
						if(materialName[0].Equals(useName)){
							mat.mainTexture = modelTexture[number];
						}
						if(useName2 != string.Empty){
							if(materialName[0].Equals(useName2)){
								mat.mainTexture = modelTexture[number];
							}
							if(useName3 != string.Empty){
								if(materialName[0].Equals(useName3)){
									mat.mainTexture = modelTexture[number];
								}
								if(materialName[0].Equals(useName4)){
									mat.mainTexture = modelTexture[number];
								}
							}
						}
					}
				}
			}
			// This check is separate from the purchase block above. After a successful purchase
			// the item is now unlocked, so the branch below applies it a second time with the same
			// result; for a helmet it hides and reshows the same model.
			if(ManagerGame.Instance.configData.diamond < ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].price && !ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].unlock){
				ShowPopupNotEnDiamond();
			}
			else if(ManagerGame.Instance.configData.character.characterDataAll[number].parts[partNumber].unlock){
				if(partNumber == 6 && handSelect == 1){
					weaponRight.SetActive(true);
					changeParts[number].weapon.SetActive(true);
					imgWeaponRight.sprite = disArmRightImg;
					isArmRight = true;
					MeshFilter itemFilter = changeParts[number].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[number].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponRight.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponRight.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 6 && handSelect == 0){
					weaponLeft.SetActive(true);
					changeParts[number].weapon.SetActive(true);
					imgWeaponLeft.sprite = disArmLeftImg;
					isArmLeft = true;
					MeshFilter itemFilter = changeParts[number].weapon.GetComponent<MeshFilter>();
					MeshRenderer itemRenderer = changeParts[number].weapon.GetComponent<MeshRenderer>();
					MeshRenderer handRenderer = weaponLeft.GetComponent<MeshRenderer>();
					MeshFilter handFilter = weaponLeft.GetComponent<MeshFilter>();
					handFilter.mesh = itemFilter.mesh;
					handRenderer.material = itemRenderer.material;
				}
				else if(partNumber == 5){
					helmMain.SetActive(true);
					isEnableHelm = true;
					partname.GetComponent<Image>().sprite = disHelmImg;
					Debug.Log("oldSelectHelm Before"+oldSelectHelm);
					if(oldSelectHelm != -1){
						modelHelm[oldSelectHelm].SetActive(false);
						modelHelm[number].SetActive(true);
					}
					else{
						modelHelm[number].SetActive(true);
					}
					oldSelectHelm = number;
					numberHelm = number;
					Debug.Log("oldSelectHelm After"+oldSelectHelm);
				}
				else{
					foreach (var mat in materials) {
						string[] materialName = mat.name.Split(" "[0]);
						if(materialName[0].Equals(useName)){
							mat.mainTexture = modelTexture[number];
						}
						if(useName2 != string.Empty){
							if(materialName[0].Equals(useName2)){
								mat.mainTexture = modelTexture[number];
							}
							if(useName3 != string.Empty){
								if(materialName[0].Equals(useName3)){
									mat.mainTexture = modelTexture[number];
								}
								if(materialName[0].Equals(useName4)){
									mat.mainTexture = modelTexture[number];
								}
							}
						}
					}			
				}
			}
		}
		
		updateDiamond();
		Debug.Log("ButtonChangePart :"+thisGameObject.name);
	}
		
	// root script from loop to check scirpt.showprice()
	public void LoopCheckPartScprit(int numberPart)
	{
		// Every item is reactivated first and the list emptied, so each category starts from the
		// full set before its own prefix is taken.
		foreach (var parts in changePartsObj) {
			parts.gameObject.SetActive(true);
		}
		changeParts.Clear();
		
		// Parts up to 5 use the first 15 items, and 300 units per item gives a width of 4500. The
		// other counts are 20 items and width 6000 for part 6, and 8 items for parts 7 to 9, with
		// width 2400 or 2600.
		if(numberPart <= 5){
			for (int i = 0; i < 15; i++) {
				changeParts.Add(changePartsObj[i].GetComponent<ChangePart>());
			}
			for (int j = 15; j < changePartsObj.Count; j++) {
				changePartsObj[j].gameObject.SetActive(false);
			}
			abc.sizeDelta = new Vector2(4500,300);
		}
		else if(numberPart == 6){
			// For part 6 no trailing items are deactivated, so any entries past the twentieth stay
			// visible but are not in changeParts.
			for (int i = 0; i < 20; i++) {
				changeParts.Add(changePartsObj[i].GetComponent<ChangePart>());
			}
			abc.sizeDelta = new Vector2(6000,300);
		}
		else if(numberPart == 7){
			for (int i = 0; i < 8; i++) {
				changeParts.Add(changePartsObj[i].GetComponent<ChangePart>());
			}
			for (int j = 8; j < changePartsObj.Count; j++) {
				changePartsObj[j].gameObject.SetActive(false);
			}
			abc.sizeDelta = new Vector2(2400,300);
		}
		else if(numberPart == 8){
			for (int i = 0; i < 8; i++) {
				changeParts.Add(changePartsObj[i].GetComponent<ChangePart>());
			}
			for (int j = 8; j < changePartsObj.Count; j++) {
				changePartsObj[j].gameObject.SetActive(false);
			}
			abc.sizeDelta = new Vector2(2400,300);
		}
		else if(numberPart == 9){
			for (int i = 0; i < 8; i++) {
				changeParts.Add(changePartsObj[i].GetComponent<ChangePart>());
			}
			for (int j = 8; j < changePartsObj.Count; j++) {
				changePartsObj[j].gameObject.SetActive(false);
			}
			abc.sizeDelta = new Vector2(2600,300);
		}
	}
	
	public void ButtonDisArmWeapon()
	{
		// Only hides the selected hand's weapon and the disableWeapon object; isArmLeft,
		// isArmRight and the hand icons are left as they are.
		if(handSelect == 0){
			weaponLeft.SetActive(false);
			disableWeapon.SetActive(false);
		}
		else{
			weaponRight.SetActive(false);
			disableWeapon.SetActive(false);
		}
	}

	public void ButtonSelectPart(GameObject partName)    
	{
		// With firstloop set, a press is ignored while loop is true. Otherwise loop is cleared
		// first, so waitUI always starts.
		if(firstloop){
			if(!loop)
				StartCoroutine(waitUI(partName,0.5f));
		}
		else{
			loop = false;
			if(!loop)
				StartCoroutine(waitUI(partName,0.5f));
		}
	}
	
	public void checkAnimaLoopStart()
	{
		loop = true;
		Debug.Log("checkAnimaLoopStart: " + loop);
	}
	
	public void checkAnimaLoopFinish()
	{
		loop = false;
		Debug.Log("checkAnimaLoopFinish: " + loop);
	}
	
	IEnumerator waitUI(GameObject partName,float waitSec)
	{
		// The top bar starts moving in right away; the category panel and the list are updated
		// only after waitSec.
		guiController.TopBarMoveIn();
		yield return new WaitForSeconds(waitSec);
		PanelTopMainObj.SetActive(true);
		this.partname = partName;
		// The category is the text after the first '-' in the button name: "Btn-Helm" gives
		// "Helm". A name with no '-' throws.
		useName = partName.name.Split("-"[0])[1];

		if(!check.Equals(partName)){
		}

		// Each category sets partOfCharacter, rebuilds the item list for it, and lets every listed
		// ChangePart refresh itself.
		if(useName.Equals("Arm")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Arm;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("Head1")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Head1;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("Head2")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Head2;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("Body")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Body;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("Leg")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Leg;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("BG")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.BackGround;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		else if(useName.Equals("Helm")){
			// The Helm button toggles. With a helmet shown it hides that model, resets both helmet
			// indices to -1 and sets the show icon; otherwise it only shows helmMain and opens the
			// list.
			if(isEnableHelm){
				partOfCharacter = PartOfCharacter.Helm;
				checkPart = (int)partOfCharacter;
				LoopCheckPartScprit(checkPart);
				foreach (var scriptPart in changeParts) {
					scriptPart.CheckChangePart();
				}
				if(oldSelectHelm != -1){
					modelHelm[oldSelectHelm].SetActive(false);
				}
				helmMain.SetActive(false);
				isEnableHelm = false;
				oldSelectHelm = -1;
				numberHelm = -1;
				partname.GetComponent<Image>().sprite = showHelmImg;
			}
			else{
				helmMain.SetActive(true);
				partOfCharacter = PartOfCharacter.Helm;
				checkPart = (int)partOfCharacter;
				LoopCheckPartScprit(checkPart);
				foreach (var scriptPart in changeParts) {
					scriptPart.CheckChangePart();
				}
				isEnableHelm = true;
			}
		}
		else if(useName.Equals("RightArm")){
			// When the right hand already holds a weapon, the first press removes it and flips the
			// icon. The weapon list then opens, and handSelect records the right hand for the next
			// item pick.
			if(isArmRight){
				partname.GetComponent<Image>().sprite = showArmRightImg;
				isArmRight = false;
				weaponRight.SetActive(false);
			}
			partOfCharacter = PartOfCharacter.Weapon;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
			handSelect = 1;
		}
		else if(useName.Equals("LeftArm")){
			if(isArmLeft){
				partname.GetComponent<Image>().sprite = showArmLeftImg;
				isArmLeft = false;
				weaponLeft.SetActive(false);
			}
			partOfCharacter = PartOfCharacter.Weapon;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
			handSelect = 0;
		}
		else if(useName.Equals("Pose")){
			disableWeapon.SetActive(false);
			partOfCharacter = PartOfCharacter.Pose;
			checkPart = (int)partOfCharacter;
			LoopCheckPartScprit(checkPart);
			foreach (var scriptPart in changeParts) {
				scriptPart.CheckChangePart();
			}
		}
		
		// checkPart keeps its previous value when the name matched no category, so these checks
		// then use the last category chosen.
		CheckShowSurprise(checkPart);
		CheackUnlockPart();
	}
	
	public void CheckShowSurprise(int part)
	{
		// Scans the first 15 characters for parts below 6, and the first 20 for part 6. The
		// indicator is shown at the first locked item while diamonds exceed 1; if none is locked,
		// the last pass hides it. With exactly 1 diamond it stays hidden.
		if(part < 6){
			for (int i = 0; i < 15; i++) {
				if(!ManagerGame.Instance.configData.character.characterDataAll[i].parts[part].unlock && ManagerGame.Instance.configData.diamond > 1){
					setShowSurprise.SetActive(true);
					break;
				}
				else{
					setShowSurprise.SetActive(false);
				}
			}
		}
		else if(part == 6){
			for (int i = 0; i < 20; i++) {
				if(!ManagerGame.Instance.configData.character.characterDataAll[i].parts[part].unlock && ManagerGame.Instance.configData.diamond > 1){
					setShowSurprise.SetActive(true);
					break;
				}
				else{
					setShowSurprise.SetActive(false);
				}
			}
		}
		else if(part == 7 || part == 8){
			setShowSurprise.SetActive(false);
		}
		else{
			
		}
	}
		
	public void CheackUnlockPart()
	{
		// Drive From Each part Terminal if terminal change changeParts.Count To 15 or 20 By Check
		int part = (int)partOfCharacter;
		// Parts 7 and 8 do not advance numberChararcter, so every listed item shows the price of
		// characterDataAll[numberChararcter] for that part, which is entry 0 after any earlier
		// call.
		if(part == 7 || part == 8){
			foreach (var scriptPart in changeParts) {
				scriptPart.showPrice(ManagerGame.Instance.configData.character.characterDataAll[numberChararcter].parts[part].price);
			}
		}
		else{
			// Otherwise the i-th ChangePart is paired with characterDataAll[i]: unlocked items
			// show their owned state, and locked ones are re-enabled and show their price.
			foreach (var scriptPart in changeParts) {
				if(ManagerGame.Instance.configData.character.characterDataAll[numberChararcter].parts[part].unlock)
					scriptPart.CheckAlreadyPrice();
				else{
					scriptPart.SetTrueObj();
					scriptPart.showPrice(ManagerGame.Instance.configData.character.characterDataAll[numberChararcter].parts[part].price);
				}
				numberChararcter++;
			}
		}
		// Reset so the next call starts pairing from the first character again.
		numberChararcter = 0;
	}
	
	public void updateDiamond()
	{
		// Mirrors the saved diamond count into the on-screen text; it is called after every
		// purchase or change.
		text.text = ManagerGame.Instance.configData.diamond.ToString();
		Debug.Log("updateDiamond");
	}
	
	//layerPart 1 and 2
	
	public IEnumerator waitfadeIn2(float time){
		yield return new WaitForSeconds(time);
		setFalse(PartsSlot1);
		setTrue(PartsSlot2);
		uiShowDiamond.SetActive(false);
	}
	
	public IEnumerator waitfadeIn1(float time){
		yield return new WaitForSeconds(time);
		setTrue(PartsSlot1);
		setFalse(PartsSlot2);
		uiShowDiamond.SetActive(true);
	}
	
	public void PartSelect(){
		// Part1 moves the dialogs in and shows the first panel set after 0.25 seconds, and Part2
		// moves them out and shows the second. Part3 and Part4 do nothing here.
		switch(state_DressPart_Now){
			case DressPart.Part1:
				guiController.OnButton_MoveInAllDialogs();
				StartCoroutine(waitfadeIn1(0.25f));
				break;
			case DressPart.Part2:
				guiController.OnButton_MoveOutAllDialogs();
				StartCoroutine(waitfadeIn2(0.25f));
				break;
		}
		
	}
	
	public void setFalse(GameObject[] partIn){
		foreach (var part in partIn) {
			part.SetActive(false);
		}
	}
	
	public void setTrue(GameObject[] partIn){
		foreach (var part in partIn) {
			part.SetActive(true);
		}
	}

	public void SetPartItweenPosition()
	{
		// Mirrors the x of Part1 and Part2 for use as tween targets: Part1 at (120, 40, 0) stores
		// part1 as (-120, 40, 0). part3 and part4 are not set here.
		part1 = Part1.transform.position;
		part2 = Part2.transform.position;
		part1.x *= -1;
		part2.x *= -1;
	}

	public void SwitchPart(int number){
		// Only 1 and 2 change the state and call PartSelect; any other number does nothing.
		if(number == 1){
			state_DressPart_Now = DressPart.Part1;
			PartSelect();
		}
		if(number == 2){
			state_DressPart_Now = DressPart.Part2;
			PartSelect();
		}
	}

	public void ItweenSwitch(int part)
	{
		Debug.Log("ITWEEN.SWITCH");
		// Moves controllItween with a spring ease over timeToTargeted to the stored target and
		// records the state, without calling PartSelect. Any number outside 1 to 4 does nothing.
		switch(part){
			case 1: 
				iTween.MoveTo(controllItween,iTween.Hash("position",part1,"time",timeToTargeted,"easetype",iTween.EaseType.spring));
				state_DressPart_Now = DressPart.Part1;
				break;
			case 2: 
				iTween.MoveTo(controllItween,iTween.Hash("position",part2,"time",timeToTargeted,"easetype",iTween.EaseType.spring));
				state_DressPart_Now = DressPart.Part2;
				break;
			case 3: 
				iTween.MoveTo(controllItween,iTween.Hash("position",part3,"time",timeToTargeted,"easetype",iTween.EaseType.spring));
				state_DressPart_Now = DressPart.Part3;
				break;
			case 4: 
				iTween.MoveTo(controllItween,iTween.Hash("position",part4,"time",timeToTargeted,"easetype",iTween.EaseType.spring));
				state_DressPart_Now = DressPart.Part4;
				break;
				
		}
	}

	void FixedUpdate(){
		// The first FixedUpdate that finds loop true clears it and sets checkLoop. Nothing shown
		// resets checkLoop, so after that a true loop is left alone.
		if(loop){
			if(!checkLoop){
				loop = false;
				checkLoop = true;
			}
		}else{
			
		}
	}
	
	public bool checkDressPart1, checkDressPart2;
	public int oldDressPart, oldI;
	/// <summary>
	/// One-shot flag: false until FixedUpdate has cleared loop once.
	/// </summary>
	bool checkLoop;
	/// <summary>
	/// Set by SwitchPart and ItweenSwitch and read by PartSelect to decide which panel set to show.
	/// </summary>
	public DressPart state_DressPart_Now; 
	void Update () {
	}

	/// <summary>
	/// Serializable, so the public data field below is edited and saved with this component in the
	/// Unity inspector.
	/// </summary>
	[System.Serializable]
	public class LoadTexture{
		public List<GameObject> f;
	}

	public LoadTexture data;
}
