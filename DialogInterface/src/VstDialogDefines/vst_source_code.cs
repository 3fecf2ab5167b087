using VstDialogDefines;

namespace VstDialogDefines
{
    /// <summary>
    /// Define that are used by or represent C++ defines
    /// In alphabetical order
    /// </summary>

    public class ZoneTypes
    {
        /// <summary>
        /// Masking = 0
        /// A zone that masks out unwanted areas of the image, e.g., swinging
        /// trees.
        /// </summary>
        public const int Masking = 0;

        /// <summary>
        /// Detection = 1
        /// A normal coverage zone, inside which a detection is caused by any object
        /// present for a specified time.
        /// </summary>
        public const int Detection = 1;

        /// <summary>
        /// Transition = 2
        /// These zones operate in a similar way to detection zones, except they
        /// trigger the event when an object has passed through the zone.
        /// </summary>
        public const int Transition = 2;

        /// <summary>
        /// Dimension = 3
        /// A zone that detects motion and generates detections only when an object
        /// of a minimum specified size (height or width) passes through the
        /// monitored scene.
        /// Also known as Size Filter.
        /// </summary>
        public const int Dimension = 3;

        /// <summary>
        /// Motion = 4
        /// A zone that detects motion and generates detections only when an object
        /// of a minimum specified movement size (height or width) occurs within the
        /// zone.
        /// Also known as Physical Size Filter.
        /// </summary>
        public const int Motion = 4;

        /// <summary>
        /// All = 5
        /// </summary>
        public const int All = 5;

        /// <summary>
        /// Count = 6, must be greater than any other zone type
        /// </summary>
        public const int Count = 6;
    }

    /// <summary>
    /// Default priorities for zones and for each object type, in the foreground and the background.
    /// Each background default is equal to or one above its foreground counterpart: person 2 and 2,
    /// vehicle 2 and 3, other 3 and 4. DefaultZone holds the same value as DefaultPerson, but it is
    /// a separate constant, so changing one does not change the other. These are const fields, so
    /// their values are copied into every assembly that uses them at compile time. If a value
    /// changes, those assemblies must be rebuilt or they keep the old number. The misspelling
    /// "Vehicule" is part of the public names, so renaming it means updating every reference.
    /// </summary>
    public class ZonePriorities
    {
        /// <summary>
        /// DefaultZone = 2
        /// The default value set in the UI by the VstDialog for priority
        /// is hard-code to 2
        /// </summary>
        public const int DefaultZone = 2;

        /// <summary>
        /// DefaultPerson = 2
        /// The default value of an ZoneSummary for a person object type
        /// </summary>
        public const int DefaultPerson = 2;

        /// <summary>
        /// DefaultVehicule = 2
        /// The default value of an ZoneSummary for a vehicule object type
        /// </summary>
        public const int DefaultVehicule = 2;

        /// <summary>
        /// DefaultOther = 3
        /// The default value of an ZoneSummary for any other object type that
        /// is not a person or a vehicule
        /// </summary>
        public const int DefaultOther = 3;

        /// <summary>
        /// DefaultBkgPerson = 2
        /// The default value of an ZoneSummary for a background person object type
        /// </summary>
        public const int DefaultBkgPerson = 2;

        /// <summary>
        /// DefaultBkgVehicule = 3
        /// The default value of an ZoneSummary for a background vehicule object type
        /// </summary>
        public const int DefaultBkgVehicule = 3;

        /// <summary>
        /// DefaultBkgOther = 4
        /// The default value of an ZoneSummary for a background any other object type
        /// that is not a person or a vehicule
        /// </summary>
        public const int DefaultBkgOther = 4;

    }
}
