/*
 * Sets up a map provider whose tile pyramid is written out in code, not read from a capabilities
 * document. The constructor fixes BoundingBox from two corners and calls CreateTileSource, which
 * builds a 21-level WMTS schema, a per-level identifier table and one URL template. The
 * constructor then wraps that source in a single TileAsyncLayer and calls Init. The tile source is
 * handed OwnFetcher as its download delegate, and OwnFetcher makes its blocking HTTP call through
 * GetResponseSync. Inside OwnFetcher's try block, cancellation, an empty body and any exception
 * all end in a one-byte array, so callers must read that length as "no tile".
 */
using BruTile.Cache;
using BruTile.Wmts;
using BruTile.Wmts.Generated;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.Helper;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;
using static BravoMex.PV.Main.MVVM.Models.PVSolMap.Helper.RSACryptFObfuscation;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using BruTile;

internal class SwitzerlandMapProvider : MapProvider
{
    /// <summary>
    /// Lower-left corner (minimum x and y) of BoundingBox. Together with _upperRight it spans
    /// 1167996.83 − 663009.01 = 504987.82 units in x and 6075049.14 − 5751230.60 = 323818.54 in y.
    /// </summary>
    private readonly Coordinate
        _lowerLeft;

    private readonly Coordinate
        _upperRight;

    /// <summary>
    /// Name given to the CustomHttpTileSource. It comes from k with the same argument used for the
    /// URL template in CreateTileSource and for the log prefix in OwnFetcher.
    /// </summary>
    private readonly string
        _tileSourceName;

    private readonly string
        _layerTitle;

    public SwitzerlandMapProvider() : base(MapProviderType.Switzerland)
    {
        // Order matters here. The corners must exist before BoundingBox is built from them, and
        // TileSource must exist before the layer that wraps it. Init runs only after BoundingBox,
        // TileSource and Layers are all assigned.
        _lowerLeft = new Coordinate(663009.01, 5751230.60);
        _upperRight = new Coordinate(1167996.83, 6075049.14);
        _tileSourceName = k("<RSAKeyValue><Modulus>zRR9Tl3QJi8LTjtARJRbL6BjlddchxkZtnP8iku51gps6+e/n8jYaJPYre5W/p7yIJDb/UXGphQrTMJ5SM4q5kUaq8peOr3CpN0GrCcINguVgNed6Ruirj9fZOYJ3ZylbijCc3RtDj2eiNj4Un8ROfOvg0y9D8h50os3tc6F6pE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        _layerTitle = k("<RSAKeyValue><Modulus>mfN7MplnV2IOA8h+SU9sd7teBK11+mIy1EJEqtAcOqTUrbrsJTOIN7an+X6bNlJADH3wSUEtBzR1zDa9LpO2R976kuOt7zc0kYYJaiTv8Xnp2ChiVfKo7e2cnKWPoooFlB2NZu80+icha0DfEaqeC55BBJopAuttjof/uKAkNdM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        BoundingBox = new Envelope(_lowerLeft, _upperRight);
        TileSource = CreateTileSource();
        // The single layer carries SridCode as its SRID, the same code LoadTileSource looks for in
        // a source's Srs text.
        Layers = new[]
        {
            new TileAsyncLayer(TileSource, k("<RSAKeyValue><Modulus>sdoqV8nLKC5LmPHImmfMR74ogjOEbWlfZ9z3TDrzVVJ/XDPURFAlpiHUzD0ZF/HQUTzikip4bzjnzxuDcu5M+Zzh4sple4N0PlYW/3JKDMoNdX49pAYaggTUdnl0z9kV/odjqiNIbSr0O/uDyLSlpmTCsMiVyiFAXa5jEkhen5M=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"))
            {
                SRID = SridCode
            }
        };
        Init();
    }

    /// <summary>
    /// Assembles the tile source by hand from three parts: a schema with a fixed extent and 21
    /// resolutions, a table that maps each level to an identifier string, and one tile URL
    /// template. These are combined in a WmtsRequest and passed to CustomHttpTileSource with
    /// NullCache, and OwnFetcher is given as the function for tile downloads.
    /// </summary>
    private ICanceableTileSource CreateTileSource()
    {
        // TryParse's return value is ignored. If the string does not parse, crsIdentifier keeps
        // its default value and is still assigned to SupportedSRS below. OwnFetcher passes the
        // same k argument as the search text it replaces in every tile URL.
        CrsIdentifier.TryParse(k("<RSAKeyValue><Modulus>xthMuhgVUiN8AWbryOD9R5bcMbbPislLlAYODyIIWw/ilUaKOjuaCuIE1FtPklQM1MnWtIUlJhBhPcgBCxXPqJ42usF4E/xFrGfTVfVijMD86Pq/KEz1j8WXKHh+sMfnodkfLlXmzhmhdh7zMIe5VX4Wkjf7cqcjdMbkrXyn1Q8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"), out var crsIdentifier);
        // Square extent of ±20037508.342789244 on both axes, the full spherical Web Mercator
        // world. Level 0 below splits this width over one 256-pixel tile: 40075016.685578488 / 256
        // = 156543.03392804097 units per pixel.
        var extent = new Extent(
            -20037508.342789244,
            -20037508.342789244,
            20037508.342789244,
            20037508.342789244);

        // YAxis.TMS makes BruTile count tile rows from the bottom of the extent. Srs and
        // SupportedSRS both describe the coordinate system, one as the string from k and one as
        // the parsed identifier.
        var schema = new CustomWmtsTileSchema
        {
            Name = k("<RSAKeyValue><Modulus>2Mj22KPxLMnPKGMyJeH6Gx9yBgj4Rmq3hGueL2fhbaTCtScAHgcSThzin0HibKZO0Sd3FK0SMzRhyRQjWxcHSSrvULCkRQGXNZ1zm/PAE8fjsrVD1CK0qg6dvVQZUpLJGzzZBxd/6SIyfPYS3kfaIRS1I0/vpOShpYfKQfYjdTs=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"),
            Extent = extent,
            Format = k("<RSAKeyValue><Modulus>6daV4dPeWa+TUNfG5uHOUUVvCcYpEGS6OBK1uKjunV000PQEaLE6KA4wDKZgZRShhSq7kJBDnaI7IsSKZlZoRdmd7xqIALkt0+Draxxq9P9VGsMGFa3yGFbFthe/1ea7EmEz2MHfeGC65XkNYef0vVNXcMst+bKMG18yOgSFUkE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"),
            Srs = k("<RSAKeyValue><Modulus>va0LNPJWuRjgxFs/rtQsh8RkGBX0ppBvU/ebQv82SopObxvL2FOMGjUjuJSh24UUWGjdI+x6DABQEBZAk6DK7Q1Ptkr/6TC+7uZC+0m7CUo+rbWlqnOFiIRg1IamqKCbXtiLTPOGrS0+4E2aHm7XmzrpkWuBE0g0th/7EIuMuZ0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"),
            YAxis = YAxis.TMS,
            SupportedSRS = crsIdentifier,
            TileMatrixSet = k("<RSAKeyValue><Modulus>x2uo55UlWIK5/ZrLtUuGzpVdqbltJydOp4DxOKNdB3KXXw9xupWRX43355l5HfixlmDLFU5N7JBB7lSRkSIiUxEHPrw3lx/6Q4MvJc3034otFNKtHixewHu+HuTwlNeOoE1JgqA4NIEy+MYFvP19fW6t6aN4b9SdCTDdnCRulPM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"),
        };
        // Each level halves the units per pixel and doubles the tile matrix in both directions.
        // Every level uses 256×256 tiles with the matrix origin at (-20037508.342789244,
        // 20037508.342789244). The last argument is the scale denominator, which is units per
        // pixel divided by the 0.28 mm WMTS standard pixel: 156543.03392804097 / 0.00028 ≈
        // 559082264.03. Level 1 therefore has 78271.51696402048 units per pixel on a 2×2 matrix.
        var res = new Resolution(0, 156543.03392804097, 256, 256, -20037508.342789244, 20037508.342789244, 1, 1, 559082264.0287178);
        var res1 = new Resolution(1, 78271.51696402048, 256, 256, -20037508.342789244, 20037508.342789244, 2, 2, 279541132.0143589);
        var res2 = new Resolution(2, 39135.75848201024, 256, 256, -20037508.342789244, 20037508.342789244, 4, 4, 139770566.00717944);
        var res3 = new Resolution(3, 19567.87924100512, 256, 256, -20037508.342789244, 20037508.342789244, 8, 8, 69885283.00358972);
        var res4 = new Resolution(4, 9783.93962050256, 256, 256, -20037508.342789244, 20037508.342789244, 16, 16, 34942641.50179486);
        var res5 = new Resolution(5, 4891.96981025128, 256, 256, -20037508.342789244, 20037508.342789244, 32, 32, 17471320.75089743);
        var res6 = new Resolution(6, 2445.98490512564, 256, 256, -20037508.342789244, 20037508.342789244, 64, 64, 8735660.375448715);
        var res7 = new Resolution(7, 1222.99245256282, 256, 256, -20037508.342789244, 20037508.342789244, 128, 128, 4367830.1877243575);
        var res8 = new Resolution(8, 611.49622628141, 256, 256, -20037508.342789244, 20037508.342789244, 256, 256, 2183915.0938621787);
        var res9 = new Resolution(9, 305.748113140705, 256, 256, -20037508.342789244, 20037508.342789244, 512, 512, 1091957.5469310894);
        var res10 = new Resolution(10, 152.8740565703525, 256, 256, -20037508.342789244, 20037508.342789244, 1024, 1024, 545978.7734655447);
        var res11 = new Resolution(11, 76.43702828517625, 256, 256, -20037508.342789244, 20037508.342789244, 2048, 2048, 272989.38673277234);
        var res12 = new Resolution(12, 38.21851414258813, 256, 256, -20037508.342789244, 20037508.342789244, 4096, 4096, 136494.69336638617);
        var res13 = new Resolution(13, 19.109257071294063, 256, 256, -20037508.342789244, 20037508.342789244, 8192, 8192, 68247.34668319309);
        var res14 = new Resolution(14, 9.554628535647032, 256, 256, -20037508.342789244, 20037508.342789244, 16384, 16384, 34123.67334159654);
        var res15 = new Resolution(15, 4.777314267823516, 256, 256, -20037508.342789244, 20037508.342789244, 32768, 32768, 17061.83667079827);
        var res16 = new Resolution(16, 2.388657133911758, 256, 256, -20037508.342789244, 20037508.342789244, 65536, 65536, 8530.918335399136);
        var res17 = new Resolution(17, 1.194328566955879, 256, 256, -20037508.342789244, 20037508.342789244, 131072, 131072, 4265.459167699568);
        var res18 = new Resolution(18, 0.5971642834779395, 256, 256, -20037508.342789244, 20037508.342789244, 262144, 262144, 2132.729583849784);
        var res19 = new Resolution(19, 0.29858214173896974, 256, 256, -20037508.342789244, 20037508.342789244, 524288, 524288, 1066.364791924892);
        // Level 20 is the finest: 2^20 = 1048576 tiles per side, and 40075016.685578488 / (1048576
        // × 256) ≈ 0.1493 units per pixel.
        var res20 = new Resolution(20, 0.14929107086948487, 256, 256, -20037508.342789244, 20037508.342789244, 1048576, 1048576, 533.182395962446);

        // Levels 0 to 20 are registered in order. Each key equals the first argument of its
        // Resolution, and the identifier dictionary below uses the same 21 keys.
        schema.Resolutions.Add(0, res);
        schema.Resolutions.Add(1, res1);
        schema.Resolutions.Add(2, res2);
        schema.Resolutions.Add(3, res3);
        schema.Resolutions.Add(4, res4);
        schema.Resolutions.Add(5, res5);
        schema.Resolutions.Add(6, res6);
        schema.Resolutions.Add(7, res7);
        schema.Resolutions.Add(8, res8);
        schema.Resolutions.Add(9, res9);
        schema.Resolutions.Add(10, res10);
        schema.Resolutions.Add(11, res11);
        schema.Resolutions.Add(12, res12);
        schema.Resolutions.Add(13, res13);
        schema.Resolutions.Add(14, res14);
        schema.Resolutions.Add(15, res15);
        schema.Resolutions.Add(16, res16);
        schema.Resolutions.Add(17, res17);
        schema.Resolutions.Add(18, res18);
        schema.Resolutions.Add(19, res19);
        schema.Resolutions.Add(20, res20);
        // Keys 0 to 20 match the levels added to schema.Resolutions. WmtsRequest receives this
        // table together with the URL list, so a level added to the schema needs an entry here as
        // well.
        var dictionary = new Dictionary<int, String>
        {
            { 0, k("<RSAKeyValue><Modulus>0cSDi6Rlqm89myDqcy3cQ1OQEaEB2e5O7FxBP/gOHyVv2mrs2HApbMNRzyaHSFdmPopxBai/g9clCa4NezkLuPwKTcCxlW1egAfeuHJww0MWyEezdleLSHy6wrg7o0wYDsI0onzUu6nZuadDbWmBOaJvaMfwRA0/fSL5+H37J9U=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 1, k("<RSAKeyValue><Modulus>51IPrEKolXn28xmVokUnLu8K/dDfuiPPGs5OHZhEZmv0bGNlTKNgWpGakSvEEm6xBnXGLFrwCI8KS5teBp99loK4/6y32BaKDbeLEvCcVmK+b5/03lbHkeaD3G8IbEthmp0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 2, k("<RSAKeyValue><Modulus>3LHDg3lNfEhcu70xftsobr42pB+acb1jauDoQcm5xicQXAXnFdry7vuN38a0YiX1+I6eVaj6/tsIfwwE6IiJIPDO/B3TCexXmX+34+KpZx8RbG50qig9QzsqSXe4UPOZfzM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 3, k("<RSAKeyValue><Modulus>wn3WZOTxXRcwfurv0ujmnLH8AXENM3ZuzZKOngzcB1CtG8tLKUkAAS4sXrK4kWZXlKCufyj2s1lugxIuYy4hukfe84QBkiimXS/Qhl39b2T+0xKs+4DpFZy2cOQEvd6VtM0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 4, k("<RSAKeyValue><Modulus>2sNKqAJQk7xqN9N+Nqc+zpr/m7qm8h6cxytxiWQ25B/BAtDt55A6+Deedz91MpAWWeeiMF0r/r9+8q4da4ffFwWFsHJDSlpDwOG75nkWwE7E/zMpIU9acK7OQH4PjUeQ20c=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 5, k("<RSAKeyValue><Modulus>91eqrvaEpdK2rQOiV8RKD2X8EZrmmHiaV+z9BSRakMgwo3V9zcsWoCUi+WXeXqzOmRQh1gn26k1BVeu0C99NR8Qfd1ut0I6BhFxMUm3gT74P6tueEhmlRz1bftsgyKZS9BU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 6, k("<RSAKeyValue><Modulus>/z5/PspH2X3kadZfF58QJ7h8u3jFW9d6nAPV6xelgfYnhJaqU+zfIfnh1/41Dc/tA7dLp7CGaT5xaVDm/RMCyn3nwXZ8Gm92g8SWg9a0PYoN7WEbZUl8PeutFLIH0VdIk00=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 7, k("<RSAKeyValue><Modulus>gYwBfmBF5e6On2zZRv0m6s8eUSTdhVZ3fL3yscdP7eaxmOq1I/97ASXs0b85tYvzL8ZdYnNGJ1Ym9COVF6oKA6X0+841qVKGYpCc+0LIcc/z3OV6+EHaG8HdkfyacfgnD7c=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 8, k("<RSAKeyValue><Modulus>7E8lxau5hUkVHWVDslCfqfZhl5pOiQbJhOl0rJ/DGntYvxxolC3Y4DLqePyT0rvA8Nfuy/xSpVbbO1lGmaliC552G+/adsvyDi6Pc88oiO8mAiwVqkw9jk5Ae13tnOCk+h4=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 9, k("<RSAKeyValue><Modulus>6lDZibjA0eg9E+4qqorw5k2NBYactiJEkw1hTBUYU1bcE7ey0wNuEh5Mk/pMsVRAZkWX2NSUCAlKA6BB08O01jSaE6Sg9XYb6ld5btqwzkD2TbfXMRLqgf5y9MlhlWUhmx4=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 10, k("<RSAKeyValue><Modulus>zhIRMsGV5/9YTjDC2P1wMJjAPcevg+lcUEs4j5RjWUaehGHrr+X8C6XuB80NPkLObIlVNJyZitn7KXlASfAxOoMMyV9A8GzsVuELD1Em646FcMvO3Q8xUorc1WbzH23LdEU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 11, k("<RSAKeyValue><Modulus>pqb3dPHyVKVs3g3TOzA+MbTNM1qGqWbtRf3OD3h19O2qbYEsqKhwcEcVeBKyJ6M4lcWVBgDNBcHE/xyha+QgJ5b8MW8j1Db1/EDOgoH2Ok4zN7fSxTqt4tzMlo5GUOqNK6s=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 12, k("<RSAKeyValue><Modulus>xy7IUjjW33qzpXZA5x+o4bIrCzmLF6Uv3vmYRLtSbj/5m/kzzepdwvfExb4X4OCC+C+5Vm9WtC9z889pVTq+UzffSNDMgR3BwDLwzmBdemt/MDGHlp+4TVqIARUCjwg/OHA=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 13, k("<RSAKeyValue><Modulus>njm9LOHDyAkKxaWe4rrdMLmMeU04jEknd8uSNEjw44od0zWq0rfFMolN/OI92qRqH8vg+PKVzkelmFOQGsD0X98DGNDSU6B/mO2pyk9YmmAimM+RolozQxF94vBMtabHAPE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 14, k("<RSAKeyValue><Modulus>ym0rNfAqoF3/vj51n0IbxLvtkcAXYJ6xhVoQnIQaLhkMtBOdoT1QSRP55ElZUK3IKs0l/7PM70Vp790sPVh27jesf0a7/0TeNN68RONMTfcJ5cLOUO7CbJqpjG1nnYg0Kaw=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 15, k("<RSAKeyValue><Modulus>2tltFdffqQu0po7E+UCO2fit7KRFROFbsaj42ufy1NRoxHIn+tHcRWhIyaNzCxpJlAaScH0nUioHyx4L1iSoipgDNXkjfzwz9IQkEFH4VARgljbyn25HjBvmMpijX0cY4w0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 16, k("<RSAKeyValue><Modulus>/bfrziVgCHjzBtA2yrf+zbIvAeKZBOqElTwjJAKSb9mNPkpVawJaCCCkbqafpN99g6dauRroDP0F3oq/J5EN9VqWBobb7OzMgXx0DyhtBdhjHpCARhRZ94X1cXqqerPWzbc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 17, k("<RSAKeyValue><Modulus>vzZKT6PUS76gJsRFCtcobzQLHzV9JvsTTJj4ZjnTbpGmrVZKNBUDINv+4X0W9zkqBwyv06tms6paLYjCJ9o3BlABwhL3rY8Sl6ez6UogEV7ey7Rc7v/ujhh8k4XAgEoWEKE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 18, k("<RSAKeyValue><Modulus>xsANsOjKg8yVuZV+UpvRK6sI78qO/lwyEH9PaDighOwdZ7pWiOB9dRPi2s8dPemI+psUm40eZAelSQmirovEMKm4Pwi1d9WoZ6jn/BhkRlz3agUdytEIo582dBWg+wVBq2A=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 19, k("<RSAKeyValue><Modulus>43nWkQ6AwKJigJy8oPBJZE8gZYdwowihXG437LGHs47kZPDbCviUrdLVJMsSSu38/nQq4r5NMUu21gpi3PD4NKgQ9RmQUqCecEk0CJtyShDIBYlsPmsfneW5sk35AxdTr44=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") },
            { 20, k("<RSAKeyValue><Modulus>kN7ISLiBC1Tq0s00IRmWpnVFC4jleeTRhEw1uvUeYHne9KRXqd7qkbXTezHlJw9LUXmaI7vgq6fXomgYPMqQ1tpF75tq3oQWFvuaS6tPBI+2e0xmN2d+vj53mMDqU9LbnKk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") }
        };
        // ResourceType.tile marks this as a tile template. Template uses the same k argument as
        // _tileSourceName.
        var resourceUrl = new ResourceUrl
        {
            Format = k("<RSAKeyValue><Modulus>uX39+O8tP6w4cZO7i9I7T58G9t5FbtcPNwp8NzcroPFwZPI2kp8+VfhbeD/t7SaFtIaXDuhizeQHv61wwg45nFJrLyeWVpxVZCgotAl7oVOa843QX9oWtatbXurzZo4+mtqJ96qFMz9WFF47BrRsq+AqLn+G+uo6yBagzP8Axyc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"),
            ResourceType = URLTemplateTypeResourceType.tile,
            Template =
                k("<RSAKeyValue><Modulus>zRR9Tl3QJi8LTjtARJRbL6BjlddchxkZtnP8iku51gps6+e/n8jYaJPYre5W/p7yIJDb/UXGphQrTMJ5SM4q5kUaq8peOr3CpN0GrCcINguVgNed6Ruirj9fZOYJ3ZylbijCc3RtDj2eiNj4Un8ROfOvg0y9D8h50os3tc6F6pE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>")
        };
        // There is only one ResourceUrl, so every tile request is built from the same template.
        var request = new WmtsRequest(new List<ResourceUrl>
        {
            resourceUrl
        }, dictionary);
        // NullCache stores nothing, so this source gets no tile cache from here. The last
        // constructor argument is passed as null.
        var customTileSource = new CustomHttpTileSource(schema, request, _tileSourceName, new NullCache(), OwnFetcher, null);
        return customTileSource;
    }

    /// <summary>
    /// Downloads a WMTS capabilities document from the URL returned by ServerHost.RedirectMap and
    /// returns the first source whose Name equals layername and whose Srs text contains SridCode.
    /// The call blocks on GetResponseAsync().Result, so a failed request surfaces as an
    /// AggregateException. First throws InvalidOperationException when no source matches. Each
    /// parsed source is given OwnFetcher for its tile downloads.
    /// </summary>
    private ICanceableTileSource LoadTileSource(string url, string layername)
    {
        var sw = Environment.TickCount;

        var request = WebRequest.Create(new Uri(ServerHost.RedirectMap(url)));
        var proxy = WebRequest.GetSystemWebProxy();
        proxy.Credentials = Networkcredentails;
        request.Proxy = proxy;
        var responseTask = request.GetResponseAsync();
        ICanceableTileSource customSource;
        // First is called inside the using block so the parsed sequence is enumerated while the
        // response stream is still open.
        using (Stream stream = responseTask.Result.GetResponseStream())
        {
            IEnumerable<CustomHttpTileSource> tileSources = CustomWmtsParser.Parse(stream, OwnFetcher);
            customSource = tileSources.First(s => s.Name == layername && s.Schema.Srs.Contains(SridCode.ToString()));
        }
        var ttt = customSource.Schema.Resolutions.Keys;
        return customSource;
    }

    /// <summary>
    /// Downloads one tile and returns its bytes. A one-byte array comes back if the token is
    /// cancelled before the request, after the response arrives, or after the stream opens. The
    /// same array is returned for an empty body or for any exception inside the try, including the
    /// OperationCanceledException thrown by GetResponseSync. Callers therefore see a length of 1
    /// instead of an exception in all of these cases.
    /// </summary>
    public byte[] OwnFetcher(Uri arg, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            return new byte[1];
        }

        // Every occurrence of one k string in the URL text is replaced with another before the
        // request is made. If the rewritten text is not a valid URI, new Uri throws here, which is
        // outside the try and reaches the caller.
        arg = new Uri(arg.ToString().Replace(k("<RSAKeyValue><Modulus>xthMuhgVUiN8AWbryOD9R5bcMbbPislLlAYODyIIWw/ilUaKOjuaCuIE1FtPklQM1MnWtIUlJhBhPcgBCxXPqJ42usF4E/xFrGfTVfVijMD86Pq/KEz1j8WXKHh+sMfnodkfLlXmzhmhdh7zMIe5VX4Wkjf7cqcjdMbkrXyn1Q8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"), k("<RSAKeyValue><Modulus>gFaPH7vU49kxGtYTEbT2Z7DGLeH4vNG4/Sk6D0ph0plXfuMnZHpSA6qn7ldxdJp8WZsiWAW1K7Ly1F3sRKSAj5aqXKyrLjQPZmiAmYCV1VOfuJYt5maxWtIsb9g4sxjn+trrdHRdJucUjn7BIgVHTpKfEyVKUL4b7avSodNEk9U=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>")));

        var started = Environment.TickCount;
        var buffer = new byte[1];
        try
        {
            Console.WriteLine(k("<RSAKeyValue><Modulus>zRR9Tl3QJi8LTjtARJRbL6BjlddchxkZtnP8iku51gps6+e/n8jYaJPYre5W/p7yIJDb/UXGphQrTMJ5SM4q5kUaq8peOr3CpN0GrCcINguVgNed6Ruirj9fZOYJ3ZylbijCc3RtDj2eiNj4Un8ROfOvg0y9D8h50os3tc6F6pE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") + arg?.ToString());

            // Each tile gets a fresh request. It uses no default credentials, the system proxy
            // with Networkcredentails, a 6000 ms ReadWriteTimeout for stream reads and writes,
            // keep-alive, and transparent gzip/deflate decompression. GetResponse itself still
            // uses the request's default Timeout.
            var myHttpWebRequest = (HttpWebRequest)WebRequest.Create(arg);
            myHttpWebRequest.UseDefaultCredentials = false;
            myHttpWebRequest.Proxy = WebRequest.GetSystemWebProxy();
            myHttpWebRequest.Proxy.Credentials = Networkcredentails;
            myHttpWebRequest.UserAgent = UserAgent;
            myHttpWebRequest.ReadWriteTimeout = 6000;
            myHttpWebRequest.KeepAlive = true;
            myHttpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // The token is checked again after the blocking call and again after the stream opens.
            // This is needed because GetResponseSync only aborts on late cancellation and still
            // returns the response.
            using (WebResponse response = GetResponseSync(myHttpWebRequest, token))
            {
                if (token.IsCancellationRequested)
                {
                    response.Close();
                    return new byte[1];
                }

                using (Stream stream = response.GetResponseStream())
                {
                    if (token.IsCancellationRequested)
                    {
                        response.Close();
                        return new byte[1];
                    }

                    // CopyStream reads the whole body. Only a non-empty result replaces the
                    // one-byte default, so an empty body also yields a one-byte array.
                    var memoryStream = CopyStream(stream, false);

                    if (memoryStream.Length > 0L)
                    {
                        buffer = memoryStream.ToArray();
                    }
                }

                response.Close();
            }
        }
        catch (Exception)
        {
        }

        return buffer;
    }

    /// <summary>
    /// Wraps the blocking GetResponse with cancellation checks on both sides. If the token is
    /// already cancelled, ThrowIfCancellationRequested throws OperationCanceledException before
    /// anything is sent. If cancellation happens later, the request is aborted but the response is
    /// still returned, leaving the caller to check the token again. The token is not registered
    /// with the request, so cancelling during GetResponse does not interrupt the call.
    /// </summary>
    private WebResponse GetResponseSync(HttpWebRequest request, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            token.ThrowIfCancellationRequested();
        }

        WebResponse result = request.GetResponse();
        if (token.IsCancellationRequested)
        {
            request.Abort();
        }

        return result;
    }
}
