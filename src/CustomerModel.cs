/*
 * Groups a customer's contact details with their bookings, cards, classes and treatments as
 * settable properties, with no logic.
 */
using System;
using System.Collections.Generic;

namespace TelbeVan.LoginScreen.V2
{
    public class CustomerModel
    {
        public Guid Id { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email{ get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// None of these lists is initialised here, so each stays null until a caller assigns it.
        /// </summary>
        public List<BookingModel> Bookings { get; set; }
        public List<CardModel> Cards { get; set; }
        public string Detail{ get; set; }
        public List<FitnessClassDisplayModel> Classes{ get; set; }
        public List<TreatmentModel> Treatments { get; set; }
        public CustomerReadType ReadType { get; set; }
        public string View { get; set; }
        public string Color { get; set; }
    }
}
