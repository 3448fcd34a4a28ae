/*
 * Activity that only shows the activity_customer_layout screen: it passes the saved state to the
 * base class and sets the content view.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace TelbeVan.LoginScreen.V2
{
    [Activity(Label = "CustomerView")]
    public class CustomerView : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_customer_layout);

        }
    }
}
