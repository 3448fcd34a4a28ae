/*
 * Plain data holder for a card, with no behaviour or validation.
 */
using System;

namespace TelbeVan.LoginScreen.V2
{
    public class CardModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime AddedDate { get; set; }
        /// <summary>
        /// Nullable, like StartDate, so either date may be absent.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        public DateTime? StartDate { get; set; }
        public CardStatus Status { get; set; }
        public UsageType UsageType { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until assigned.
        /// </summary>
        public System.Collections.Generic.List<string> CustomerGroups { get; set; }
        public int Saldo { get; set; }
        public Guid TypeId { get; set; }
        public OrderPaymentStatus PaymentStatus { get; set; }
        public int UnUsedSaldo { get; set; }
        public bool CanBeUsed { get; set; }
        /// <summary>
        /// Typed as object; readers must cast whatever value was stored.
        /// </summary>
        public object Saldos { get; set; }


    }
}
