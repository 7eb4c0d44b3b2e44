/*
 * Spins a wheel image with a DOTween rotation so it stops centred on the sector numbered winner,
 * after a random number of full turns. The spinning flag blocks new keyboard spins until the tween
 * completes.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FortuneWheelSpin : MonoBehaviour
{
    public bool spinning = false;
    public Tweener spinTweener;
    public RectTransform wheel;

    public int min;
    public int max;
    public int options;
    public float sectorAngle;
    public float angle;
    public int winner = 3;
    public float duration;
    public Ease easeType;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space)&&!spinning)
        {
            spinTheWheel();
        }
    }
    public void spinWheelOnClick() {


        selectWinner();
        spinTheWheel();
    }
    public void selectWinner() {
        
    }

    public void spinTheWheel()
    {
        spinning = true;
        sectorAngle = 360f / options;

        // Unity's integer Random.Range excludes max.
        int rand = Random.Range(min, max);

        // winner counts from 1, and subtracting half a sector lands on that sector's centre. For
        // example, with 6 options (60°), rand 3 and winner 3, the angle is -(1080 + 180 - 30) =
        // -1230.
        angle = -1 * (rand * 360 + winner * sectorAngle - (sectorAngle / 2));

        spinTweener = wheel.DORotate(new Vector3(0, 0, angle), duration, RotateMode.FastBeyond360).SetEase(easeType)
            .OnComplete(() => spinning = false);
    }
}
