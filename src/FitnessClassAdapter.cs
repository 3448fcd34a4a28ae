/*
 * Binds FitnessClassDisplayModel entries to item_schedule rows. Each row shows the start time and
 * title, the instructor and place, and a sign-up button whose colour, label and enabled state
 * follow the class's status. The row background is a translucent tint of the class colour. GetView
 * sets every part of a row each time, so a recycled view keeps nothing from the row it showed
 * before.
 */
using Android;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace TelbeVan.LoginScreen.V2
{
    class FitnessClassAdapter : BaseAdapter<FitnessClassDisplayModel>
    {
        private List<FitnessClassDisplayModel> items;
        private Context context;

        public FitnessClassAdapter(Context context, List<FitnessClassDisplayModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null)
            {
                LayoutInflater inflater = LayoutInflater.From(context);
                view = inflater.Inflate(Resource.Layout.item_schedule, null);
            }

            try
            {
                // The HH.mm format gives hours and minutes with a literal dot, so a start at 18:05
                // reads "18.05 - " before the upper-cased title.
                view.FindViewById<TextView>(Resource.Id.schedule_item_title).Text = (item.Start.ToString("HH.mm") +" - "+ item.Title).ToUpper();
                view.FindViewById<TextView>(Resource.Id.schedule_item_coach).Text = item.Instructor + " / " + item.Place;

                RelativeLayout button = view.FindViewById<RelativeLayout>(Resource.Id.itemScheduleButtonLayout);

                TextView buttonText = view.FindViewById<TextView>(Resource.Id.itemScheduleButtonText);
                // Default is a green, enabled sign-up button, set first because a recycled view
                // may still show another row's red or disabled state.
                button.SetBackgroundColor(Color.ParseColor("#28a745"));
                buttonText.Text = "Ilmoittaudu".ToUpper();
                button.Enabled = true;

                // The checks run in order and each overwrites the one before, so logged in beats
                // booked and booked beats full; a class that is both full and booked gets the
                // booked label with the button enabled.
                if (item.IsFull)
                {
                    button.SetBackgroundColor(Color.ParseColor("#dc3545"));
                    buttonText.Text = "Täynnä".ToUpper();
                    button.Enabled = false;
                }
                if(item.IsBooked)
                {
                    button.SetBackgroundColor(Color.ParseColor("#28a745"));
                    buttonText.Text = "Ilmoittaudu (varattu)".ToUpper();
                    button.Enabled = true;
                }
                if (item.IsLoggedIn)
                {
                    button.SetBackgroundColor(Color.ParseColor("#28a745"));
                    buttonText.Text = "Olet ilmoittautunut".ToUpper();
                    button.Enabled = false;
                }

                // The colour comes last, so one that does not parse leaves this row's button set.
                if (string.IsNullOrEmpty(item.Color))
                {                    
                    // Alpha 0x66 is 102 of 255, about 40% opaque black, used when the class has no
                    // colour.
                    view.FindViewById<LinearLayout>(Resource.Id.schedule_item_view).SetBackgroundColor(Color.ParseColor("#66000000"));
                }
                else
                {
                    // Putting 66 after the hash turns an RGB code into ARGB with the same alpha,
                    // e.g. #28a745 becomes #6628a745.
                    view.FindViewById<LinearLayout>(Resource.Id.schedule_item_view).SetBackgroundColor(Color.ParseColor(item.Color.Replace("#","#66")));
                }

            }
            catch (Exception ex)
            {
                // The exception text replaces the title, so a row that failed shows the error in
                // the list.
                view.FindViewById<TextView>(Resource.Id.schedule_item_title).Text = ex.ToString();
            }

            return view;
        }

        public override int Count
        {
            get
            {
                // A null list counts as empty.
                if (items != null)
                    return items.Count;
                else
                    return 0;
            }
        }

        public override FitnessClassDisplayModel this[int position]
        {
            get { return items[position]; }
        }
    }
}
