/*
 * Colors the table's dividers from SeparatorColor and fixes the element's HeightRequest to cover
 * all rows and their dividers.
 */
using Android.Graphics.Drawables;
using System.Linq;
using Norrerex.Sit.Mobile.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class CustomTableViewRenderer : TableViewRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<TableView> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                var model = (CustomTableView)Element;

                Control.Divider = new ColorDrawable(model.SeparatorColor.ToAndroid());
                Control.DividerHeight = 3;
                // Divider height converted from pixels to device-independent units, plus one; at
                // density 2.0 this gives 3 / 2 + 1 = 2.5.
                var dpHeight = Control.DividerHeight / Context.Resources.DisplayMetrics.Density + 1;
                var totalRows = model.Root.Sum(section => section.Count);

                // With RowHeight 44, 4 rows and that 2.5: 44 * 4 + 2.5 * 4 = 186.
                model.HeightRequest = model.RowHeight * totalRows + dpHeight * totalRows;
            }
        }
    }
}
