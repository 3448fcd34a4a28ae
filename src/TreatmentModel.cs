/*
 * Plain data holder pairing a treatment's id with its name.
 */
using System;

namespace TelbeVan.LoginScreen.V2
{
    public class TreatmentModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
