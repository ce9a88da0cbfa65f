/*
 * Wraps the tracking settings in Data and reads KindOfTracking as one of the codes 0 to 4, each
 * tested by one Has… property. The other members use these tests to choose the default rotation
 * limits, the maximum of the first limit, a display name, and the captions of the two limit
 * fields. They read the current code each time, so they should be called again after
 * KindOfTracking changes.
 */
using QuareTix.Common;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PvTrackingModel
    {
        private PvTrackingModelData _data;
        [JsonProperty]
        public PvTrackingModelData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #region Constructors (1)

        public PvTrackingModel()
        {
            Data = new PvTrackingModelData();
        }

        #endregion Constructors
        /// <summary>
        /// Each property matches exactly one code. Any code outside 0 to 4 makes all five false.
        /// </summary>
        public bool HasKeineNachfuehrung { get { return Data.KindOfTracking.Value == 0; } }
        public bool HasEinachsigNord { get { return Data.KindOfTracking.Value == 1; } }
        public bool HasEinachsigOst { get { return Data.KindOfTracking.Value == 2; } }
        public bool HasEinachsigVertikaleDrehachse { get { return Data.KindOfTracking.Value == 3; } }
        public bool HasZweiachsig { get { return Data.KindOfTracking.Value == 4; } }

        internal void SetDefaultRotationLimits()
        {
            // The second limit is 200 for every code. The first gets 160, 180, 200 or 90 for codes
            // 1 to 4, and keeps its current value for code 0 or any unknown code.
            Data.RotationLimitTwo.Value = 200;
            if (this.HasEinachsigNord)
            {
                Data.RotationLimitOne.Value = 160;
            }
            else
            {
                if (this.HasEinachsigOst)
                {
                    Data.RotationLimitOne.Value = 180;
                }
                else
                {
                    if (this.HasEinachsigVertikaleDrehachse)
                    {
                        Data.RotationLimitOne.Value = 200;
                    }
                    else
                    {
                        if (this.HasZweiachsig)
                        {
                            Data.RotationLimitOne.Value = 90;
                        }
                    }
                }
            }
        }

        public string Nachfuehrungsname { get { return Nachfuehrungsnamen(Data.KindOfTracking.Value); } }

        public string Nachfuehrungsnamen(int kindoftracking)
        {
            // Code 0 and any value outside 1 to 4 fall to the default and return RS_Keine.
            switch (kindoftracking)
            {
                case 1: return Resources.rs_1_achsig_Nord_Süd;
                case 2: return Resources.rs_1_achsig_Ost_West;
                case 3: return Resources.rs_1_achsig_vertikale_Drehachse;
                case 4: return Resources.rs_2_achsig;
                default: return Resources.RS_Keine;
            }
        }

        /// <summary>
        /// Every kind other than two-axis, including no tracking, allows up to 360.
        /// </summary>
        internal void SetRotationLimitOneMax()
        {
            // Only code 4 lowers the maximum. Code 3 gets the same 360 as the final branch.
            if (HasEinachsigVertikaleDrehachse)
            {
                Data.RotationLimitOne.Max = 360;
            }
            else
            {
                if (HasZweiachsig)
                {
                    Data.RotationLimitOne.Max = 90;
                }
                else
                {
                    Data.RotationLimitOne.Max = 360;
                }
            }
        }

        public void SetCaption()
        {
            if (HasEinachsigNord)
            {
                // Each caption is a lambda that ignores its argument, so the resource text is
                // fetched when the lambda is called, not when it is assigned.
                Data.RotationLimitOne.CaptionMember = x => Resources.RS_DrehbegrenzungOeffnungDrehwinkel;
                Data.RotationLimitTwo.CaptionMember = x => Resources.RS_DrehbegrenzungAzimuth;
            }
            else
           if (HasEinachsigOst)
            {
                Data.RotationLimitOne.CaptionMember = x => Resources.RS_DrehbegrenzungOeffnungDrehwinkel;
                Data.RotationLimitTwo.CaptionMember = x => Resources.RS_DrehbegrenzungAzimuth;
            }
            else
            if (HasEinachsigVertikaleDrehachse)
            {
                // Code 3 sets only the first caption. The second keeps whatever caption it had
                // before.
                Data.RotationLimitOne.CaptionMember = x => Resources.RS_DrehbegrenzungAzimuth;
            }
            else
            if (HasZweiachsig)
            {
                Data.RotationLimitOne.CaptionMember = x => Resources.RS_DrehbegrenzungMaximalerNeigungswinkel;
                Data.RotationLimitTwo.CaptionMember = x => Resources.RS_DrehbegrenzungAzimuth;
            }
            else
            {
                // Code 0 and any unknown code get the same captions as codes 1 and 2.
                Data.RotationLimitOne.CaptionMember = x => Resources.RS_DrehbegrenzungOeffnungDrehwinkel;
                Data.RotationLimitTwo.CaptionMember = x => Resources.RS_DrehbegrenzungAzimuth;
            }
        }
    }
}
