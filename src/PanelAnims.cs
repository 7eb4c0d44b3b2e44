/*
 * Animates a UI panel in and out with two reusable DOTween sequences built once in Awake. Enabling
 * the object replays the fade-in, and onPanelClose plays the fade-out, which deactivates the
 * object when it finishes.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent (typeof (CanvasGroup))]
public class PanelAnims : MonoBehaviour {
    const float PANEL_APPEAR_TIME = 0.5f;

    readonly Vector3 PANEL_PUNCH_SCALE = new Vector3 (0.15f, 0.15f, 0.15f);

    const int PANEL_VIBRATO = 1;
    const float PANEL_ELASTICITY = 0.0f;

    private Sequence panelAppearSequence;
    private Sequence panelCloseSequence;

    void Awake () {

        // The sequence is paused and kept alive with no auto-kill, so Restart can replay it each
        // time instead of rebuilding it.
        panelAppearSequence = DOTween.Sequence ().Pause ().SetAutoKill (false);
        panelAppearSequence.OnStart (() => { GetComponent<CanvasGroup> ().alpha = 0; });
        panelAppearSequence.Append (GetComponent<CanvasGroup> ().DOFade (1, PANEL_APPEAR_TIME));
        // Join runs the punch alongside the fade, so the panel briefly swells by 0.15 while it
        // appears.
        panelAppearSequence.Join (transform.DOPunchScale (PANEL_PUNCH_SCALE, PANEL_APPEAR_TIME, PANEL_VIBRATO, PANEL_ELASTICITY));
        panelCloseSequence = DOTween.Sequence ().Pause ().SetAutoKill (false).OnComplete (() => { gameObject.SetActive (false); });
        panelCloseSequence.Append (GetComponent<CanvasGroup> ().DOFade (0, PANEL_APPEAR_TIME));
        panelCloseSequence.Join (transform.DOPunchScale (PANEL_PUNCH_SCALE, PANEL_APPEAR_TIME, PANEL_VIBRATO, PANEL_ELASTICITY));
    }

    public void onPanelClose () {
        panelCloseSequence.Restart ();
    }
    public void OnEnable () {
        gameObject.SetActive (true);
        panelAppearSequence.Restart ();
    }
}
