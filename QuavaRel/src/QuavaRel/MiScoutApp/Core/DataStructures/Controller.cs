/*
 * Describes a controller held in a Unit's Controllers list: identity, model, time zone, serial
 * number settings, redundancy link and nested SubAddress and UserId objects. Activated is typed as
 * object, so callers must check its runtime type before using it.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Controller
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public bool Master { get; set; }
        public int ParentId { get; set; }
        public int ModelDiscriminator { get; set; }
        public String TimeZoneId { get; set; }
        public int Deactivated { get; set; }
        public int ModelId { get; set; }
        public int DelayFactor { get; set; }
        public int SerialNo { get; set; }
        public object Activated { get; set; }
        public int VerificationId { get; set; }
        public bool AutodetectSerialNo { get; set; }
        public int UnitId { get; set; }
        public int RedundantCtrlId { get; set; }
        public int RetrievingType { get; set; }
        public SubAddress SubAddress { get; set; }
        public UserId UserId { get; set; }
    }
}
