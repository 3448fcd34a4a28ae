/*
 * Plain data holder for one booking; it has no behaviour.
 */
using System;

namespace TelbeVan.LoginScreen.V2
{
    public class BookingModel
    {
        /// <summary>
        /// Nullable: a booking may have no payment status.
        /// </summary>
        public PaymentStatus? PaymentStatus { get; set; }
        public string Name { get; set; }
        public Guid UserId { get; set; }
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        public ClassUserType Type { get; set; }
    }
}
