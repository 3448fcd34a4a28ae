using Android.Content;
using Android.Widget;
using TelbeVan.LoginScreen.V2;
using Xunit;

public class FrontDeskTests
{
    static ListView List(Context context, int id) => context.StartedActivity.FindViewById<ListView>(id);

    [Fact]
    public void BootStartsTheFrontDeskScreenWithEmptyLists()
    {
        var context = Device.Boot();

        Assert.IsType<MainActivity>(context.StartedActivity);
        Assert.Null(List(context, Resource.Id.customer_cards).Adapter);
        Assert.Null(List(context, Resource.Id.customer_classes).Adapter);
    }

    [Fact]
    public void CustomerViewShowsTheCustomerLayoutWithoutData()
    {
        var context = Device.Start("CustomerView", null);

        Assert.IsType<CustomerView>(context.StartedActivity);
        Assert.Null(List(context, Resource.Id.customer_cards).Adapter);
    }
}
