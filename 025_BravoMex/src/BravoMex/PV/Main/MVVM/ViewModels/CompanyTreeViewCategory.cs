/*
 * Plain data holder for one named category in a company tree view, carrying its id, its company
 * entries and a user id string.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class CompanyTreeViewCategory
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<DbEntryMinimalWithFavorite> Companies { get; set; }
        public string DbUserId { get; set; }

        public bool IsInProjectFileOnly { get; set; }
    }
}
