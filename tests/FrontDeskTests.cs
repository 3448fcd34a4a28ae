/*
 * Drives the app through Device, as the host program does, and checks what the adapters build: the
 * screens that start without data, card rows, class rows with their colour, and the sign-up
 * button's states. Rows are read by calling a list's adapter directly, and one theory passes a row
 * back in as convertView to check recycling.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using TelbeVan.LoginScreen.V2;
using Xunit;

public class FrontDeskTests
{
    /// <summary>
    /// Reads the list from the activity that the context last started, so a run that started no
    /// activity fails here with a NullReferenceException.
    /// </summary>
    static ListView List(Context context, int id) => context.StartedActivity.FindViewById<ListView>(id);

    /// <summary>
    /// Serializes the customer and starts MainActivity with it as the "customer" extra, the same
    /// path the host takes with a JSON file.
    /// </summary>
    static ListView Start(CustomerModel customer, int list) => List(Device.Start("MainActivity", JsonConvert.SerializeObject(customer)), list);

    /// <summary>
    /// Passes a null convertView, so each call inflates a fresh row.
    /// </summary>
    static string Text(ListView list, int row, int id) => list.Adapter.GetView(row, null, list).FindViewById<TextView>(id).Text;

    [Fact]
    public void BootStartsTheFrontDeskScreenWithEmptyLists()
    {
        // Boot starts an activity only if a boot receiver does; if none does, StartedActivity
        // stays null and the assertion below fails.
        var context = Device.Boot();

        Assert.IsType<MainActivity>(context.StartedActivity);
        // Both adapters are expected to stay null because MainActivity returns before setting them
        // when there is no "customer" extra.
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

    [Fact]
    public void CardRowsShowNameAndKindOfCard()
    {
        var expires = new DateTime(2027, 1, 12);
        var cards = Start(new CustomerModel { Cards = new List<CardModel> {
            new CardModel { Name = "Kuukausikortti", UsageType = UsageType.Expiration, ExpirationDate = expires },
            new CardModel { UsageType = UsageType.VisitBalance, ExpirationDate = expires, UnUsedSaldo = 7 },
            new CardModel { UsageType = UsageType.VisitBalance },
        } }, Resource.Id.customer_cards);

        // The name is expected in upper case; the second card has no name and is expected to give
        // an empty string.
        Assert.Equal("KUUKAUSIKORTTI", Text(cards, 0, Resource.Id.card_name));
        Assert.Equal("Aikakortti, vanhenee: 12.01.2027", Text(cards, 0, Resource.Id.card_details));
        Assert.Equal("", Text(cards, 1, Resource.Id.card_name));
        Assert.Equal("Saldokortti, vanhenee: 12.01.2027, saldoa 7 jäljellä", Text(cards, 1, Resource.Id.card_details));
        // A card left with the default ExpirationDate is expected to count as not yet activated,
        // whatever its UsageType.
        Assert.Equal("Korttia ei ole vielä aktivoitu", Text(cards, 2, Resource.Id.card_details));
        // A customer with no Cards list is still expected to get an adapter, with zero rows.
        Assert.Equal(0, Start(new CustomerModel(), Resource.Id.customer_cards).Adapter.Count);
    }

    [Fact]
    public void ClassRowsShowTimeTitleCoachAndColourWithAlpha()
    {
        var classes = Start(new CustomerModel { Classes = new List<FitnessClassDisplayModel> {
            new FitnessClassDisplayModel { Start = new DateTime(2026, 12, 13, 18, 30, 0), Title = "Yoga", Instructor = "Anna", Place = "Sali 1", Color = "#FF8800" },
            new FitnessClassDisplayModel(),
            new FitnessClassDisplayModel { Color = "#66FF8800" },
        } }, Resource.Id.customer_classes);

        Assert.Equal("18.30 - YOGA", Text(classes, 0, Resource.Id.schedule_item_title));
        Assert.Equal("Anna / Sali 1", Text(classes, 0, Resource.Id.schedule_item_coach));
        // The six-digit "#FF8800" is expected back with alpha 0x66, and a class with no colour
        // gets black at the same alpha.
        Assert.Equal(Color.ParseColor("#66FF8800"), classes.Adapter.GetView(0, null, classes).FindViewById<View>(Resource.Id.schedule_item_view).BackgroundColor);
        Assert.Equal(Color.ParseColor("#66000000"), classes.Adapter.GetView(1, null, classes).FindViewById<View>(Resource.Id.schedule_item_view).BackgroundColor);
        // An eight-digit colour, which already carries alpha, is expected to fail parsing; the row
        // then shows the error message in its title instead of throwing.
        Assert.Contains("Unknown color", Text(classes, 2, Resource.Id.schedule_item_title));
    }

    /// <summary>
    /// The cases are ordered by strength: logged in beats booked, and booked beats full, which
    /// alone disables the button in red.
    /// </summary>
    [Theory]
    [InlineData(false, false, false, "#28a745", "ILMOITTAUDU", true)]
    [InlineData(true, false, false, "#dc3545", "TÄYNNÄ", false)]
    [InlineData(true, true, false, "#28a745", "ILMOITTAUDU (VARATTU)", true)]
    [InlineData(true, true, true, "#28a745", "OLET ILMOITTAUTUNUT", false)]
    public void SignUpButtonShowsTheStrongestStateAndARecycledRowStartsOpen(bool full, bool booked, bool loggedIn, string color, string text, bool enabled)
    {
        var classes = Start(new CustomerModel { Classes = new List<FitnessClassDisplayModel> {
            new FitnessClassDisplayModel { IsFull = full, IsBooked = booked, IsLoggedIn = loggedIn },
            new FitnessClassDisplayModel(),
            new FitnessClassDisplayModel { IsFull = full, IsBooked = booked, IsLoggedIn = loggedIn, Color = "#66FF8800" },
        } }, Resource.Id.customer_classes);

        var row = classes.Adapter.GetView(0, null, classes);
        var button = row.FindViewById<View>(Resource.Id.itemScheduleButtonLayout);
        var buttonText = row.FindViewById<TextView>(Resource.Id.itemScheduleButtonText);
        Assert.Equal((Color.ParseColor(color), text, enabled), (button.BackgroundColor.Value, buttonText.Text, button.Enabled));

        // Passing row as convertView must give back the same object, so the assertion below checks
        // that the plain class resets the button that the first call set.
        Assert.Same(row, classes.Adapter.GetView(1, row, classes));
        Assert.Equal((Color.ParseColor("#28a745"), "ILMOITTAUDU", true), (button.BackgroundColor.Value, buttonText.Text, button.Enabled));

        // A recycled row whose colour does not parse still shows its own class's button.
        classes.Adapter.GetView(2, row, classes);
        Assert.Equal((Color.ParseColor(color), text, enabled), (button.BackgroundColor.Value, buttonText.Text, button.Enabled));
    }
}
