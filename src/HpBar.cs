/*
 * Sizes a child "Bar" rect to the ratio hp/hp_max every frame, keeping its original height.
 * Subclasses supply the values and can add setup in LateAwake.
 */
using UnityEngine;

public class HpBar : MonoBehaviour
{
    private GameObject bar;
    private Vector2 initBarSize;

    private void Awake()
    {
        bar = transform.Find("Bar").gameObject;
        // Width is read once here, so later layout changes to the bar are not picked up.
        initBarSize = bar.GetComponent<RectTransform>().sizeDelta;
        LateAwake();
    }
    protected virtual void LateAwake()
    {

    }
    protected virtual float hp_max { get{return 1f;} }
    protected virtual float hp { get{return 0.5f;} }

    protected virtual void UpdateBar()
    {
        // E.g. hp 30, hp_max 120 and an initial width of 400 give 100. With the base defaults the
        // bar is half width.
        float width = (hp/hp_max) * initBarSize.x;
        bar.GetComponent<RectTransform>().sizeDelta = new Vector2(width,initBarSize.y);
    }

    private void Update()
    {
        UpdateBar();
    }
}
