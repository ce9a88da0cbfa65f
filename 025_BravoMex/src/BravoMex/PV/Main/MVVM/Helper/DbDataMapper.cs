/*
 * Turns minimal database entries into favourite-capable copies collected in an observable
 * collection for binding, copying values by reflection.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Helper
{
    public static class DbDataMapper
    {
        public static ObservableCollection<DbEntryMinimalWithFavorite> MapDbEntryMinimalToDbRepresentedEntryMinimal(IEnumerable<DbEntryMinimal> companies)
        {
            var returnValue = new ObservableCollection<DbEntryMinimalWithFavorite>();
            // A null input throws NullReferenceException carrying the parameter name; an empty
            // sequence yields an empty collection.
            if (companies == null)
            {
                throw new NullReferenceException(nameof(companies));
            }
            foreach (var dbEntryMinimal in companies)
            {
                var hui = new DbEntryMinimalWithFavorite();
                // Properties come from each entry's runtime type and are matched by name; those
                // the target lacks are skipped, while a matching one must be settable and
                // type-compatible or SetValue throws.
                PropertyInfo[] properties = dbEntryMinimal.GetType().GetProperties();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    var propertyName = propertyInfo.Name;
                    var propertyValue = propertyInfo.GetValue(dbEntryMinimal);
                    hui.GetType().GetProperty(propertyName)?.SetValue(hui, propertyValue);
                }
                returnValue.Add(hui);
            }

            return returnValue;
        }
    }
}
