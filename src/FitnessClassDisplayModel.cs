/*
 * Adds display flags and images to the inherited class data.
 */
namespace TelbeVan.LoginScreen.V2
{
    public class FitnessClassDisplayModel : FitnessClassModel
    {
        public bool IsBooked { get; set; }
        public bool IsLoggedIn { get; set; }
        public string InstructorImage { get; set; }
        public string Image { get; set; }
        public bool IsFull { get; set; }
        /// <summary>
        /// Separate from the inherited ClassType; the two can differ.
        /// </summary>
        public ClassType Type { get; set; }
    }
}
