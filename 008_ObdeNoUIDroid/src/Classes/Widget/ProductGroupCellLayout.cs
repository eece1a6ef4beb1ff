/*
 * A LinearLayout whose measuring ignores the height it is offered and measures its height with the
 * width constraint, so each cell gets the same size limit in both directions.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace ObdeNo.UI.Droid.Classes.Widget
{
    public class ProductGroupCellLayout : LinearLayout
    {
        public ProductGroupCellLayout(Context context) : base(context)
        {

        }
        public ProductGroupCellLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ProductGroupCellLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The parent's height spec is discarded. If the parent gives an exact 200px width, the
            // height is also measured as exactly 200px, whatever height the parent asked for.
            base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
        }
    }
}
