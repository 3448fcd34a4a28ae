using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;

namespace TelbeVan.LoginScreen.V2
{
    /// <summary>
    /// The front-desk screen. Started with the string extra "customer" (a CustomerModel as JSON) it
    /// lists that customer's cards and classes; started after boot, without it, the lists stay empty.
    /// </summary>
    [Activity(Label = "LoginScreen", MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_customer_layout);

            string json = Intent.GetStringExtra("customer");
            if (json == null)
                return;

            var customer = JsonConvert.DeserializeObject<CustomerModel>(json);
            FindViewById<ListView>(Resource.Id.customer_cards).Adapter = new CardAdapter(this, customer.Cards);
            FindViewById<ListView>(Resource.Id.customer_classes).Adapter = new FitnessClassAdapter(this, customer.Classes);
        }
    }
}
