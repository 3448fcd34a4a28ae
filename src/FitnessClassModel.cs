/*
 * Plain data holder for one scheduled class: times, capacity, booking rules, instructor, place and
 * virtual-session details, with no logic.
 */
using System;
using System.Collections.Generic;

namespace TelbeVan.LoginScreen.V2
{
    public class FitnessClassModel
    {
        public Guid Id { get; set; }
        public DateTime Start { get; set; }
        public string Title { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// Both counts are stored independently; nothing here keeps CurrentBookings at or below
        /// MaxBookings.
        /// </summary>
        public int CurrentBookings { get; set; }
        public int MaxBookings { get; set; }
        public ClassStatus Status { get; set; }
        public ClassType ClassType { get; set; }
        public bool AllowWebBooking { get; set; }
        /// <summary>
        /// Nullable, so a class may have no web booking cutoff set.
        /// </summary>
        public DateTime? WebBookingEnds { get; set; }
        public bool ShowInWeb { get; set; }
        public string Instructor { get; set; }
        public string Place { get; set; }
        public Guid? InstructorId { get; set; }
        public Guid PlaceId { get; set; }
        public string Color { get; set; }
        public Guid TypeId { get; set; }
        public bool IsVirtual { get; set; }
        public string AdditionalData { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? VirtualWorkoutId { get; set; }
        /// <summary>
        /// Not initialised, so it is null until assigned; keys are DateTime values mapped to ints.
        /// </summary>
        public Dictionary<DateTime, int> AdditionalDates { get; set; }
        public string ExternalVirtualLink { get; set; }
    }
}
