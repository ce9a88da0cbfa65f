/*
 * Plain container that carries three related inputs together as one object, with no logic of its
 * own.
 */
using BravoMex.PV.Models;
using QuareTix.PV.Serialization;

namespace QuareTix.PV.Main.Visual3D
{
    public class InputToVerschaltungDTO
    {
        public ModuleAreaList areaList;
        public WRVerschaltungen vsListe;
        public Modulverschaltung_PVSol xml;
    }
}
