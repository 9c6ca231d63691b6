/*
 * Holds timeline options as a data contract, and only the four DataMember fields are serialized.
 */
#nullable enable
using System.Runtime.Serialization;
using System.Windows.Forms;


namespace CreatorSuiteAPI
{
    [DataContract]
    public struct TimelineSettings
    {
        /// <summary>
        /// Without DataMember, this field and Tracks are left out of serialization.
        /// </summary>
        public CheckedListBox.CheckedItemCollection CheckedTracks;
        public CheckedListBox.ObjectCollection Tracks;
        [DataMember]
        public bool ShowAddKeyframeButton;
        [DataMember]
        public string DefaultBlend;
        [DataMember]
        public float RewindTime;
        [DataMember]
        public int? TimelineFPSCap;
    }
}
