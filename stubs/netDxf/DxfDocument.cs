// Stand-in for netDxf: the document, its layer table and collection, and the DXF writer that
// saves them as an AutoCAD 2000 (AC1015) drawing: header, tables, model/paper space blocks,
// entities and the root dictionary.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        readonly List<EntityObject> _entities = new List<EntityObject>();

        public DxfDocument()
        {
            Layers = new Layers(_entities);
        }

        public Layers Layers { get; }

        public List<string> Comments { get; } = new List<string> { "DXF file written by the netDxf stand-in" };

        public void AddEntity(EntityObject entity)
        {
            // The layer table keeps the first layer of each name, matched without regard to case,
            // and the entity keeps its own Layer object; netDxf instead points the entity at the
            // layer already in the table, so here a second layer with the same name but another
            // color is written with the first layer's color.
            Layers.Add(entity.Layer);
            _entities.Add(entity);
        }

        public bool RemoveEntity(EntityObject entity)
        {
            return entity != null && _entities.Remove(entity);
        }

        public bool Save(string file)
        {
            var w = new DxfWriter();
            foreach (string comment in Comments)
            {
                w.Pair(999, comment);
            }

            var blocks = new[] { new Block("*Model_Space"), new Block("*Paper_Space") };
            var tables = new[] { "VPORT", "LTYPE", "LAYER", "STYLE", "VIEW", "UCS", "APPID", "DIMSTYLE", "BLOCK_RECORD" }
                .ToDictionary(t => t, t => w.NewHandle());
            foreach (Block b in blocks)
            {
                b.Handle = w.NewHandle();
            }
            foreach (EntityObject e in _entities)
            {
                e.Handle = w.NewHandle();
            }
            var root = new DictionaryObject(w.NewHandle());
            var groups = new DictionaryObject(w.NewHandle());

            // The handle seed is written last in the header but must exceed every handle: take enough now.
            var body = new DxfWriter(w);
            WriteTables(body, tables, blocks);
            WriteBlocks(body, blocks);
            body.Section("ENTITIES");
            foreach (EntityObject e in _entities)
            {
                e.Write(body, blocks[0].RecordHandle);
            }
            body.EndSection();
            // Only the root dictionary and an empty group dictionary go into OBJECTS; netDxf also
            // writes layouts and its other named dictionaries there.
            body.Section("OBJECTS");
            root.Write(body, "0", ("ACAD_GROUP", groups.Handle));
            groups.Write(body, root.Handle);
            body.EndSection();
            body.Pair(0, "EOF");

            w.Section("HEADER");
            w.Pair(9, "$ACADVER");
            w.Pair(1, "AC1015");
            w.Pair(9, "$HANDSEED");
            w.Pair(5, w.NextHandle);
            w.EndSection();
            w.Section("CLASSES");
            w.EndSection();
            w.Append(body);

            // An AutoCAD 2000 drawing is ASCII (no byte-order mark); other characters go as \U+XXXX, as netDxf writes them.
            File.WriteAllText(file, string.Concat(w.ToString().Select(c => c < 128 ? c.ToString() : "\\U+" + ((int)c).ToString("X4"))), Encoding.ASCII);
            return true;
        }

        void WriteTables(DxfWriter w, Dictionary<string, string> tables, Block[] blocks)
        {
            w.Section("TABLES");

            Table(w, tables, "VPORT", 1);
            Record(w, "VPORT", tables["VPORT"], "AcDbViewportTableRecord", "*Active");
            w.Pair(70, 0);
            w.Pair(10, 0.0); w.Pair(20, 0.0); w.Pair(11, 1.0); w.Pair(21, 1.0);
            w.Pair(12, 0.0); w.Pair(22, 0.0); w.Pair(40, 1000.0); w.Pair(41, 1.0);
            w.Pair(0, "ENDTAB");

            var linetypes = new[] { ("ByBlock", ""), ("ByLayer", ""), ("Continuous", "Solid line") };
            Table(w, tables, "LTYPE", linetypes.Length);
            foreach (var (name, description) in linetypes)
            {
                Record(w, "LTYPE", tables["LTYPE"], "AcDbLinetypeTableRecord", name);
                w.Pair(70, 0); w.Pair(3, description); w.Pair(72, 65); w.Pair(73, 0); w.Pair(40, 0.0);
            }
            w.Pair(0, "ENDTAB");

            List<Layer> layers = Layers.All.ToList();
            Table(w, tables, "LAYER", layers.Count);
            foreach (Layer layer in layers)
            {
                Record(w, "LAYER", tables["LAYER"], "AcDbLayerTableRecord", layer.Name);
                // Every layer is written with the Continuous linetype and its color only; netDxf's
                // Layer also carries a linetype, lineweight, transparency and the visible, frozen
                // and locked flags, none of which this stub has.
                w.Pair(70, 0); w.Pair(62, layer.Color.Index); w.Pair(6, "Continuous");
            }
            w.Pair(0, "ENDTAB");

            Table(w, tables, "STYLE", 1);
            Record(w, "STYLE", tables["STYLE"], "AcDbTextStyleTableRecord", "Standard");
            w.Pair(70, 0); w.Pair(40, 0.0); w.Pair(41, 1.0); w.Pair(50, 0.0); w.Pair(71, 0); w.Pair(42, 2.5);
            w.Pair(3, "txt"); w.Pair(4, "");
            w.Pair(0, "ENDTAB");

            Table(w, tables, "VIEW", 0);
            w.Pair(0, "ENDTAB");
            Table(w, tables, "UCS", 0);
            w.Pair(0, "ENDTAB");

            Table(w, tables, "APPID", 1);
            Record(w, "APPID", tables["APPID"], "AcDbRegAppTableRecord", "ACAD");
            w.Pair(70, 0);
            w.Pair(0, "ENDTAB");

            Table(w, tables, "DIMSTYLE", 0);
            w.Pair(100, "AcDbDimStyleTable");
            w.Pair(0, "ENDTAB");

            Table(w, tables, "BLOCK_RECORD", blocks.Length);
            foreach (Block b in blocks)
            {
                b.RecordHandle = w.NewHandle();
                w.Pair(0, "BLOCK_RECORD"); w.Pair(5, b.RecordHandle); w.Pair(330, tables["BLOCK_RECORD"]);
                w.Pair(100, "AcDbSymbolTableRecord"); w.Pair(100, "AcDbBlockTableRecord"); w.Pair(2, b.Name);
            }
            w.Pair(0, "ENDTAB");

            w.EndSection();
        }

        static void Table(DxfWriter w, Dictionary<string, string> tables, string name, int count)
        {
            w.Pair(0, "TABLE"); w.Pair(2, name); w.Pair(5, tables[name]); w.Pair(330, "0");
            w.Pair(100, "AcDbSymbolTable"); w.Pair(70, count);
        }

        static void Record(DxfWriter w, string type, string owner, string subclass, string name)
        {
            w.Pair(0, type); w.Pair(5, w.NewHandle()); w.Pair(330, owner);
            w.Pair(100, "AcDbSymbolTableRecord"); w.Pair(100, subclass); w.Pair(2, name);
        }

        static void WriteBlocks(DxfWriter w, Block[] blocks)
        {
            w.Section("BLOCKS");
            foreach (Block b in blocks)
            {
                w.Pair(0, "BLOCK"); w.Pair(5, b.Handle); w.Pair(330, b.RecordHandle); w.Pair(100, "AcDbEntity");
                w.Pair(8, "0"); w.Pair(100, "AcDbBlockBegin"); w.Pair(2, b.Name); w.Pair(70, 0);
                w.Pair(10, 0.0); w.Pair(20, 0.0); w.Pair(30, 0.0); w.Pair(3, b.Name); w.Pair(1, "");
                w.Pair(0, "ENDBLK"); w.Pair(5, w.NewHandle()); w.Pair(330, b.RecordHandle); w.Pair(100, "AcDbEntity");
                w.Pair(8, "0"); w.Pair(100, "AcDbBlockEnd");
            }
            w.EndSection();
        }
    }

    /// <summary>Writes DXF group code/value pairs and hands out the drawing's handles.</summary>
    internal class DxfWriter
    {
        readonly StringBuilder _text = new StringBuilder();
        readonly DxfWriter _handles;
        int _next = 1;

        internal DxfWriter()
        {
            _handles = this;
        }

        internal DxfWriter(DxfWriter handles)
        {
            _handles = handles;
        }

        internal string NewHandle() => (_handles._next++).ToString("X");

        internal string NextHandle => _handles._next.ToString("X");

        internal void Pair(int code, string value)
        {
            _text.Append(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)).Append("\r\n").Append(value).Append("\r\n");
        }

        internal void Pair(int code, int value) => Pair(code, value.ToString(CultureInfo.InvariantCulture));

        internal void Pair(int code, double value) => Pair(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));

        internal void Point(int code, Vector2 p)
        {
            Pair(code, p.X);
            Pair(code + 10, p.Y);
            Pair(code + 20, 0.0);
        }

        internal void Section(string name)
        {
            Pair(0, "SECTION");
            Pair(2, name);
        }

        internal void EndSection() => Pair(0, "ENDSEC");

        internal void Append(DxfWriter other) => _text.Append(other._text);

        public override string ToString() => _text.ToString();
    }
}

namespace netDxf.Header
{
    public enum DxfVersion
    {
        /// <summary>
        /// The only version here, and Save writes it whatever is chosen; netDxf's enum also lists
        /// later versions such as AutoCad2004 and AutoCad2018.
        /// </summary>
        AutoCad2000
    }
}

namespace netDxf.Blocks
{
    /// <summary>The model and paper space blocks that every drawing holds.</summary>
    public class Block
    {
        internal string Handle;
        internal string RecordHandle;

        public Block(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace netDxf.Objects
{
    /// <summary>A DICTIONARY object of the OBJECTS section.</summary>
    public class DictionaryObject
    {
        internal DictionaryObject(string handle)
        {
            Handle = handle;
        }

        public string Handle { get; }

        internal void Write(DxfWriter w, string owner, params (string Name, string Handle)[] entries)
        {
            w.Pair(0, "DICTIONARY"); w.Pair(5, Handle); w.Pair(330, owner); w.Pair(100, "AcDbDictionary"); w.Pair(281, 1);
            foreach (var (name, handle) in entries)
            {
                w.Pair(3, name);
                w.Pair(350, handle);
            }
        }
    }
}

namespace netDxf.Tables
{
    public class Layer
    {
        internal static readonly Layer Default = new Layer("0");

        public Layer(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public AciColor Color { get; set; } = new AciColor(7);
    }
}

namespace netDxf.Collections
{
    /// <summary>The document's layers: "0" always, and each layer that an added entity is on.</summary>
    public class Layers
    {
        readonly List<EntityObject> _entities;
        readonly List<Layer> _layers = new List<Layer> { Layer.Default };

        internal Layers(List<EntityObject> entities)
        {
            _entities = entities;
        }

        internal IEnumerable<Layer> All => _layers;

        internal void Add(Layer layer)
        {
            if (!_layers.Any(l => string.Equals(l.Name, layer.Name, StringComparison.OrdinalIgnoreCase)))
            {
                _layers.Add(layer);
            }
        }

        /// <summary>The layer "0" stays, as does a layer that entities are on; false then.</summary>
        public bool Remove(string name)
        {
            Layer layer = _layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
            if (layer == null || layer.Name == "0" || GetReferences(name).Count > 0)
            {
                return false;
            }

            return _layers.Remove(layer);
        }

        public List<DxfObject> GetReferences(string name)
        {
            return _entities.Where(e => string.Equals(e.Layer.Name, name, StringComparison.OrdinalIgnoreCase)).Cast<DxfObject>().ToList();
        }
    }
}
