using System.Collections.Generic;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ShadingModel
    {
        [JsonProperty]
        public ShadingModelData Data { get; set; }


        public ShadingModel()
        {
            Data = new ShadingModelData();
        }

        /// <summary>
        /// The horizon points are copied into a new dictionary, so later changes to horizontPunkte
        /// do not affect this model.
        /// </summary>
        public ShadingModel(bool istHorizontVerschattung, double prozentualeVerschattung, Dictionary<int, double> horizontPunkte)
        {
            Data = new ShadingModelData();
            InitValues(istHorizontVerschattung, prozentualeVerschattung, horizontPunkte);
        }

        /// <summary>
        /// Like InitValues, this gives the copy its own HorizonPoints dictionary, so horizon edits
        /// and AddZeroPoint on the copy leave the original as it was.
        /// </summary>
        public ShadingModel Copy()
        {
            return new ShadingModel
            {
                Data =
                {
                    HorizonPoints = new Dictionary<int, double>(Data.HorizonPoints),
                    IsHorizonShading = Data.IsHorizonShading,
                    ShadingInPercent = { Value = Data.ShadingInPercent.Value },
                    LatitudeOfHorizonLocation = { Value = Data.LatitudeOfHorizonLocation.Value },
                    LongitudeOfHorizonLocation = { Value = Data.LongitudeOfHorizonLocation.Value }
                }
            };
        }

        private void InitValues(bool istHorizontVerschattung, double prozentualeVerschattung, Dictionary<int, double> horizontPunkte)
        {
            Data.ShadingInPercent.Value = prozentualeVerschattung;
            Data.IsHorizonShading = istHorizontVerschattung;
            Data.HorizonPoints = new Dictionary<int, double>();

            foreach (var entry in horizontPunkte)
            {
                Data.HorizonPoints.Add(entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// Ergänzt für die Nordhalbkugel den 0°-Punkt bzw. für die Südhalbkugel den 180°-Punkt, falls dieser fehlt.
        /// Existiert nur 1 Horizontpunkt, wird dessen Wert übernommen, sonst wird der Punkt mit 0 angelegt.
        /// </summary>
        public void AddZeroPoint(bool isNordhalbkugel)
        {
            var value = 0.0;
            // With exactly one point its value is reused, so a single-point horizon stays flat.
            // With several points the added point is 0.
            if (Data.HorizonPoints.Count == 1)
            {
                foreach (var entry in Data.HorizonPoints)
                {
                    value = entry.Value;
                    break;
                }
            }

            if (isNordhalbkugel && !Data.HorizonPoints.ContainsKey(0))
            {
                Data.HorizonPoints.Add(0, value);
            }

            if (!isNordhalbkugel && !Data.HorizonPoints.ContainsKey(180))
            {
                Data.HorizonPoints.Add(180, value);
            }
        }
    }
}
