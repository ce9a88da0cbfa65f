/*
 * Declares a tariff entry's settable fields: its own and its country's GUIDs, name, two version
 * numbers, availability and a user id string.
 */
using System;

namespace BravoMex.PV.Models.OldModels
{
    public interface ITariffViewModel
    {
        Guid ID { get; set; }

        string Name { get; set; }

        int Version { get; set; }

        int SaveAsVersion { get; set; }

        bool IsAvailable { get; set; }

        string DbUserId { get; set; }

        Guid CountryId { get; set; }
    }
}
