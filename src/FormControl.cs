/*
 * Drives a HUD form meter whose fill and colour track a 0–1 form value, with colour bands from red
 * to green. Awake resets the colours, builds reusable paused DOTween tweens, then shows or hides
 * the bar by game mode and level. Every value change goes through updateFormUI, which either
 * retargets and restarts those tweens or snaps the image directly.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Reflection;

public class FormControl : MonoBehaviour {
	//Topbar Setup
	public Image[] topBar;
	public Color lowFormColor = CommonMethods.colorRGBA (186, 12, 12, 219);
	public Color highFormColor = CommonMethods.colorRGBA (104, 255, 0, 219);
	public Color topBarStandardColor = CommonMethods.colorRGBA (51, 51, 51, 208);

	//Bottombar Setup
	public Image[] bottomBar ;
	public Color bottomBarStandardColor = CommonMethods.colorRGBA (107, 107, 107, 200);

	//Signal Setup
	public Image[] signalBarOverlay ;
	/// <summary>
	/// One looping flash tween per signal overlay image; both share the id "OverlayTween", so
	/// DOTween can pause or play them together by id.
	/// </summary>
	Tweener[] signalBarFlashTweener = new Tweener[2];
	public Color overlayStartColor = CommonMethods.colorRGBA (0, 0, 0, 175);
	public Color overlayEndColor = CommonMethods.colorRGBA (255, 255, 255, 20);

	//Form Bar Setup
	public Image formBarFill;
	public Image formBarFillOverlay;
	Color formColor;
	public float formFillAmount;
	/// <summary>
	/// These tweens are built once with auto-kill off, so they survive completion and are
	/// retargeted on each update instead of being recreated.
	/// </summary>
	Tweener formBarColorTween;
	Tweener formBarFillOverlayTween;
	Tweener formBarFillTween;
	public int formBarParentOrigSize = 300;
	public RectTransform formBarParent;



	void Awake ()
	{
		// Must run before initializeTweens, because the overlay tweens capture overlayEndColor
		// when they are built.
		setOriginalColors ();
		initializeTweens ();
		deactivateSignalBar();
		// Needs SuperGameManager.instance and PlayerManager.instance to exist by Awake. Champions
		// Trophy always hides the bar and Kartoon Kart always shows it; other modes show it only
		// from level 1 upward.
		if(SuperGameManager.instance.currentGame==SuperGameManager.GameModes.CHAMPIONS_TROPHY){
			showFormBar(false);
		}else if(SuperGameManager.instance.currentGame==SuperGameManager.GameModes.KARTOON_KART){
			showFormBar(true);
		} else if (PlayerManager.instance.currentLevel < 1) {
			showFormBar (false);
		} else {
			showFormBar (true);
		}
   
	}

	public void showFormBar(bool status){
		formBarParent.gameObject.SetActive (status);

	}

	void setOriginalColors(){
		//form color stuff
		lowFormColor = CommonMethods.colorRGBA (186, 12, 12, 219);
		highFormColor = CommonMethods.colorRGBA (104, 255, 0, 219);
		topBarStandardColor = CommonMethods.colorRGBA (51, 51, 51, 208);

		//Signal color stuff
		overlayStartColor = CommonMethods.colorRGBA (0, 0, 0, 175);
		overlayEndColor = CommonMethods.colorRGBA (255, 255, 255, 20);

	}
	void initializeTweens(){
		Debug.Log (GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
		// Each overlay fades toward overlayEndColor over 1.5 s and yoyos back endlessly (-1
		// loops); it stays paused until played.
		signalBarFlashTweener [0] = signalBarOverlay [0].DOColor (overlayEndColor, 1.5f)
			.SetAutoKill (false)
			.SetLoops (-1, LoopType.Yoyo)
			.SetId ("OverlayTween")
			.Pause ();
		signalBarFlashTweener [1] = signalBarOverlay [1].DOColor (overlayEndColor, 1.5f)
			.SetAutoKill (false)
			.SetLoops (-1, LoopType.Yoyo)
			.SetId ("OverlayTween")
			.Pause ();
		formBarColorTween = formBarFill.DOColor (formColor, 1f)
			.SetId ("FormBarTween")
			.SetAutoKill (false)
			.Pause ();
		formBarFillTween = formBarFill.DOFillAmount (formFillAmount, 1f)
			.SetEase (Ease.Linear)
			.SetId ("FormBarTween")
			.SetAutoKill (false)
			.Pause ();

	}
	/// <summary>
	/// Updates the form value.
	/// </summary>
	/// <param name="formFillAmount">form fill amount.</param>
	/// <param name="formMax">max form value.</param>
	/// <param name="animate">If set to <c>true</c> animate update.</param>
	public void updateFormValue(float formFillAmount,float formMax,bool animate){
		this.formFillAmount = formFillAmount;
		updateFormUI (animate, formMax);                                                                                                                                                                                                                                                                                                                  
	}
	public void updateFormValue(float formFillAmount){
		this.formFillAmount = formFillAmount;
		updateFormUI (true);
	}

	/// <summary>
	/// Changes the form value.
	/// </summary>
	/// <returns>The new form value.</returns>
	/// <param name="change">amount to change the value.</param>
	public float formChange(float change){
		// The clamp here allows 0, but updateFormUI raises it to 0.05, so the returned value is
		// never below 0.05. For example, 0.1 plus -0.3 gives 0, which becomes 0.05.
		formFillAmount = Mathf.Clamp( formFillAmount + change,0f,1f);
		updateFormUI (true);
		return formFillAmount;                                                                                                                                                 
	}

	void updateFormUI(bool animate, float formMax){
		updateFormUI (animate);
	}
	void updateFormUI(bool animate){
		// The 0.05 floor keeps a visible sliver of the bar at minimum form.
		formFillAmount = Mathf.Clamp(formFillAmount, .05f, 1f);
		// Bands are checked from the top down, so the first threshold reached wins. For example,
		// 0.65 fails the 0.8 test, passes the 0.6 test and gets colour (141, 208, 0).
		if (formFillAmount >= 0.8f) {
			formColor = CommonMethods.colorRGB (0, 255, 0);
		} else if (formFillAmount >= 0.6f) {
            deactivateSignalBar();
            formColor = CommonMethods.colorRGB (141, 208, 0);
		} else if (formFillAmount >= 0.4f) {
            deactivateSignalBar();
            formColor = CommonMethods.colorRGB (236, 171, 0 );
		} else if (formFillAmount >= 0.2f) {
            deactivateSignalBar();
            formColor = CommonMethods.colorRGB (244, 94, 0);
		} else  {
            formColor = CommonMethods.colorRGB (255, 0, 0);
		} 
		
		if (animate) {
			// ChangeEndValue with snapStartValue true starts from the current colour and fill, so
			// a change during a running animation continues from where the bar is now.
			formBarColorTween.ChangeEndValue (formColor, 1f,true).Restart(true);
			formBarFillTween.ChangeEndValue (formFillAmount, 1f,true).Restart(true);
		} else {
			// Running tweens are finished first so they cannot overwrite the direct assignments
			// below on later frames.
			checkAndCompleteTween (formBarColorTween);
			checkAndCompleteTween (formBarFillTween);
			formBarFill.color = formColor;
			formBarFill.fillAmount = formFillAmount;
		}

	}

	void checkAndCompleteTween(Tweener tween){
		if (tween.IsPlaying ()) {
			tween.Complete ();
		}
	}

	void activateSignalBar(int i){ 
		return;

	}
	void deactivateSignalBar(){
		return;
	}

	void setImageColor(Image image, Color color){
		image.color = color;
	}




}
