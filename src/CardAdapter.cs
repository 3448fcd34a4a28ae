/*
 * Binds a CardModel list to item_card rows, each showing the card's upper-cased name and a details
 * line. The constructor keeps the list by reference, Count and the indexer read it directly, and
 * GetView builds row content on demand, reusing a recycled view when given one.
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
    class CardAdapter : BaseAdapter<CardModel>
    {
        private List<CardModel> items;
        private Context context;

        public CardAdapter(Context context, List<CardModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself, not the card; the CardModel is reached through the
            // indexer.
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
                // Inflated with no parent, so the parent's layout parameters are not applied to
                // the row's root view.
                view = inflater.Inflate(Resource.Layout.item_card, null);
            }
            
            try
            {
                view.FindViewById<TextView>(Resource.Id.card_name).Text = (item.Name ?? "").ToUpper();

                // A card with no expiration date is shown as not yet activated; otherwise the text
                // depends on the usage type, and non-Expiration cards also show their unused
                // saldo.
                if (item.ExpirationDate != null)
                {

                    if (item.UsageType == UsageType.Expiration)
                        view.FindViewById<TextView>(Resource.Id.card_details).Text = "Aikakortti, vanhenee: " + item.ExpirationDate.Value.ToString("dd.MM.yyyy");
                    else
                        view.FindViewById<TextView>(Resource.Id.card_details).Text = $"Saldokortti, vanhenee: {item.ExpirationDate.Value.ToString("dd.MM.yyyy")}, saldoa {item.UnUsedSaldo} jäljellä";
                }
                else
                    view.FindViewById<TextView>(Resource.Id.card_details).Text = "Korttia ei ole vielä aktivoitu";

            }
            catch (Exception)
            {

            }
           


            // Any exception while the texts are being set is swallowed, so the row is returned
            // with whatever was set before the failure.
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

        public override CardModel this[int position]
        {
            get { return items[position]; }
        }
    }
}
