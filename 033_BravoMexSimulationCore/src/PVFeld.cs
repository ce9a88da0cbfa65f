/*
 * Models a photovoltaic array of parallel strings, each a series chain of modules, and builds its
 * current–voltage curve for each time step. Initialise must run once the module lists are filled:
 * it caches whether all modules share one reference, whether the strings fit the configured count
 * and whether diffuse shading is equal, and it totals area and STC power per reference.
 * CalculateKennlinie then takes one of two paths. It either scales a single module's curve by the
 * series and parallel counts, or it adds module voltages along each string and string currents
 * across the array. Both paths subtract string and DC cable resistance, record the maximum power
 * point and can append curves to text logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BravoMex.Simulation.Core{public class PVFeld    :SubComponent{public Parameter<string>Id;public Parameter<double>Rstrang;
/// <summary>
/// The outer list holds one entry per string and the inner list holds the modules wired in series
/// in that string. CalculateKennlinie reads element [0][0], so at least one string containing one
/// module must exist.
/// </summary>
public Parameter<double>RkabelDC;public Parameter<int>Straenge;internal List<List<IPvModul>>ModuleStrings;internal double AuxValue1=0;
/// <summary>
/// Each CalculateKennlinie call overwrites the open-circuit and short-circuit values. The MPP pair
/// is updated only when a point beats a running maximum that starts at 0, so it keeps its previous
/// values if no point has positive power.
/// </summary>
internal double AuxValue2=0;internal double OpenCircuitVoltage=0;internal double ShortCircuitCurrent=0;internal double MppVoltage=0;internal double MppCurrent=0;internal Dictionary<string,double>AreaByRefMod;
/// <summary>
/// Both dictionaries are keyed by reference module identifier and filled by
/// CalculateAreaAndStcPower. FeldIvonU maps field voltage to current and FeldUvonI holds the same
/// points the other way round. StrangKennlinien holds one current-over-voltage curve per string.
/// </summary>
internal Dictionary<string,double>StcPowerByRefMod;internal LinearInterpolation FeldIvonU;internal LinearInterpolation FeldUvonI;internal LinearInterpolation[]StrangKennlinien;
/// <summary>
/// Accumulates Environment.TickCount milliseconds per phase of the mixed calculation: slot 2 for
/// grouping modules, 3 for summing series voltages, 4 for building and cleaning string curves, and
/// 5 for combining the strings into the field curve.
/// </summary>
private long[]timings=new long[8];public Port<double>InIFeldTracker;public Port<LinearInterpolation>OutKennlinie;public Port<double>InPPoptimizerAbregelung;public Port<Dictionary<string,double>>TotalArea;public Port<Dictionary<string,double>>STCPower;
public Port<double>EverlustVerschmutzung;public Port<double>RatioBifaciality;public Port<double>Eideal;public Port<double>RatioPmppZuPmppUnverschattet;public Port<double>EverlustTemperatur;
public Port<double>EverlustDioden;public Port<double>EverlustMismatch;public Port<double>EverlustPowerOptimizer;public Port<double>EgewinnOhmisch;public Port<double>EverlustMismatchUser;
public Port<double>EverlustStringVerkabelung;public Port<double>E;public Port<double>EverlustDCKabelGesamt;public Port<double>EverlustDCKabel;public Port<double>OutUOC;public Port<double>OutUMPP;
/// <summary>
/// Initialise caches these flags from the module lists, so later changes to ModuleStrings take
/// effect only after Initialise runs again. The StringBuilders collect logged curves for the field
/// and for each string.
/// </summary>
private bool allRefModsEqual;private bool stringsValid;private bool allDiffuseShadingsEqual;public List<StringBuilder>ivListStraenge;public StringBuilder ivListFeld;
/// <summary>
/// Every port name is this component's name plus a fixed suffix, and every port shares the parent's
/// Info. Parameters are created after the ports.
/// </summary>
public PVFeld(Component parent,string name):base(parent,name){ModuleStrings=new List<List<IPvModul>>();TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
// The two inputs come first: a 0-to-1 factor and a current. They are followed by output ports for
// the curve, the per-reference area and STC power, the loss and gain quantities, energy and two
// voltages.
InPPoptimizerAbregelung=new Port<double>(this,name+"0x002e003a674b360a78097b57c763705d",parent.Info,Contexts.Factor0To1,PortClassification.Input);
InIFeldTracker=new Port<double>(this,name+"0x5f897c42dc308cf21fd7b841051ed993",parent.Info,Contexts.Current,PortClassification.Input);OutKennlinie=new Port<LinearInterpolation>(
this,name+"0x13bd31511aa5829413aacbdd8222589b",parent.Info,Contexts.IVCharacteristics,PortClassification.Output);TotalArea=new Port<Dictionary<string,double>>(this,name+
"0x95b7dc02b316e8f552c1d37a9a6c8989",parent.Info,Contexts.Area,PortClassification.Output);EverlustVerschmutzung=new Port<double>(this,name+
"0x0076007e0095008bc643118eec8e23bd95269d1b",parent.Info,Contexts.Power,PortClassification.Output);RatioBifaciality=new Port<double>(this,name+
"0xd813e66002dcf478d313cd9ed7049e76731601b912490502e05233db933d5efd",parent.Info,Contexts.Factor0To1,PortClassification.Output);STCPower=new Port<Dictionary<string,double>>(
this,name+"0xecdf4b8829c2f845bd79828d428a5c21",parent.Info,Contexts.Power,PortClassification.Output);Eideal=new Port<double>(this,name+
"0x420a1db187548f6038fef95491cad21b",parent.Info,Contexts.Power,PortClassification.Output);RatioPmppZuPmppUnverschattet=new Port<double>(this,name+
"0x1d5767d9d9dab52d8ac9c87916c21e76",parent.Info,Contexts.Factor0To1,PortClassification.Output);EverlustTemperatur=new Port<double>(this,
name+"0x20b2a42211d64bf34571c6ea1655c35e",parent.Info,Contexts.Power,PortClassification.Output);EverlustDioden=new Port<double>(this,name+
"0x7e80f13d7ca4a42e79fff765927fa4604b4b249d73b7aa3e455c8e7db46f3626",parent.Info,Contexts.Power,PortClassification.Output);EverlustMismatchUser=new Port<double>(this,name+
"0x69931af17f80e27fc87e219cb282a576",parent.Info,Contexts.Power,PortClassification.Output);EverlustMismatch=new Port<double>(this,name+
"0xed891ba0244a1f3931ef5cb710295090f88c67ec53b76ef7c0425e351313f548",parent.Info,Contexts.Power,PortClassification.Output);EverlustPowerOptimizer=new Port<double>(this,name+
"0x99c0137ec1a4750e8c8f3d5fd8c6c49b",parent.Info,Contexts.Power,PortClassification.Output);EgewinnOhmisch=new Port<double>(this,name+
"0xe98b2683ac2045821a4d62f0f67e684f",parent.Info,Contexts.Power,PortClassification.Output);EverlustStringVerkabelung=new Port<double>(this,name+
"0xcfcf5e6a793f22c5fa820394d74b2be98aead3b82dc846d29ce7e5e674dc9019c71e29934acb15b1cbe88fe0ca4ae48b",parent.Info,Contexts.Power,PortClassification.Output);
EverlustDCKabelGesamt=new Port<double>(this,name+"0x4e4da3db3ba15d80f5c038b10b4f362e",parent.Info,Contexts.Power,PortClassification.Output);EverlustDCKabel=new Port<double>(this,name+
"0xd99c253e35f92fd3534b70d2e79b129c",parent.Info,Contexts.Power,PortClassification.Output);E=new Port<double>(this,name+"0x39b34b428c6231bf15afe524cc50eb97",parent.Info,Contexts.Energy,PortClassification.Output);
OutUOC=new Port<double>(this,name+"0x691553550e22b801f206d706aefa3a492e75eb991d4c85389c15fe4263891230",parent.Info,Contexts.Voltage,PortClassification.Output);
OutUMPP=new Port<double>(this,name+"0x2d894f03b50bd6750bef174c0b72d60c1fcf85c619807df4fe30b79b0fdf0ab4",parent.Info,Contexts.Voltage,PortClassification.Output);
// Straenge is the expected string count. It is checked against ModuleStrings, sizes the per-string
// logs and, in the uniform path, sets the number of parallel strings. Rstrang is the resistance
// applied per string and RkabelDC is the resistance applied to the combined field current.
Id=new Parameter<string>(this,"Id",Contexts.IndikatorString);Rstrang=new Parameter<double>(this,"0x3e514938f991b11d8e492aac91f3a53f",Contexts.Resistance);RkabelDC=new Parameter<double>(this,
"5d6f0c2f24ee0194cf2892e99dfacca5",Contexts.Resistance);Straenge=new Parameter<int>(this,"0xf860ec1fece1ecb384b98a9a161c38c8",Contexts.NumberOf);}public void Initialise()
{allRefModsEqual=KennlinienHelper.AlleRefModsGleich(ModuleStrings);stringsValid=KennlinienHelper.CheckStränge(Straenge.Value,ModuleStrings);
// The area and STC totals depend on the flags through CheckIfAllStringsEqual, which recomputes the
// first two flags from the lists.
allDiffuseShadingsEqual=KennlinienHelper.AlleDiffusAbschattungenGleich(ModuleStrings);CalculateAreaAndStcPower();ivListFeld=new StringBuilder();ivListStraenge=new List<StringBuilder>();
// Creates one log builder per configured string. CalculateMixedKennlinie indexes them by string
// position, so with per-string logging on, ModuleStrings must not hold more strings than
// Straenge.Value.
for(int i=0;i<Straenge.Value;i++){ivListStraenge.Add(new StringBuilder());}}private void CalculateAreaAndStcPower(){Dictionary<string,double>area=new Dictionary<string,double>
();Dictionary<string,double>stcPower=new Dictionary<string,double>();if(CheckIfAllStringsEqual()){double totalArea=0;double totalStcPower=0;foreach(List<IPvModul>
strings in ModuleStrings){foreach(IPvModul modul in strings){totalArea+=modul.GetArea();totalStcPower+=modul.GetStcPower();}}string value=ModuleStrings[0][0].
GetRefModComparer().FirstOrDefault();area.Add(value,totalArea);stcPower.Add(value,totalStcPower);}else{foreach(List<IPvModul>strings in ModuleStrings)
{foreach(IPvModul modul in strings){foreach(string refMod in modul.GetRefModComparer().Distinct()){if(!area.ContainsKey(refMod)){area.Add(refMod,0);
// In the unequal case, a module whose comparer lists several distinct references adds its full
// area and STC power to each of them, so per-reference totals can exceed the physical sum. In the
// equal case, everything sits under the first module's first reference key.
stcPower.Add(refMod,0);}area[refMod]+=modul.GetArea();stcPower[refMod]+=modul.GetStcPower();}}}}AreaByRefMod=area;StcPowerByRefMod=stcPower;
}internal void CalculateKennlinie(int timeStep,SimulationInfo info,double abregelung,bool withShading){bool allUnshaded=false;if(withShading){
// Without shading, the modules count as unshaded and no shadows are set. singleModule multiplies
// the string count by the length of the first string: 1 string of 1 module gives true, while 2
// strings of 1 module give 2 and so false.
SetShadowsOfAllModules(info);allUnshaded=KennlinienHelper.AlleUnverschattet(info,ModuleStrings);}else{allUnshaded=true;}bool singleModule=ModuleStrings.Count*ModuleStrings[0].Count==1;
// The uniform path needs identical references, valid strings and equal diffuse shading, plus
// either no shading or a lone module. Module [0][0] first computes its own curve, which
// CalculateUniformKennlinie then scales. Any other case, such as one shaded module among twenty,
// goes through the point-by-point mixed combination.
if(allRefModsEqual&&stringsValid&&allDiffuseShadingsEqual&&(allUnshaded||singleModule)){ModuleStrings[0][0].CalculateKennlinie(info,withShading,singleModule);
CalculateUniformKennlinie(info);}else{CalculateMixedKennlinie(info,abregelung,withShading);}}private void CalculateUniformKennlinie(SimulationInfo info){if(!AnyRefModHasIvCurve()
){FeldIvonU=new LinearInterpolation(new double[1],new double[1]);FeldUvonI=new LinearInterpolation(new double[1],new double[1]);MppVoltage=0;
MppCurrent=0;}int strangCount=Straenge.Value;StrangKennlinien=new LinearInterpolation[strangCount];double rStrang=Rstrang.Value;
// Only module [0][0]'s UvonIKennlinie is used: its x values are currents and its y values are
// voltages, and each of its points becomes one field point.
double rKabel=RkabelDC.Value;int modulesPerString=ModuleStrings[0].Count;double maxPower=0d;int pointCount=ModuleStrings[0][0].UvonIKennlinie.xWerte.Length;
double[][]strangCurrents=new double[strangCount][];double[][]strangVoltages=new double[strangCount][];double[]feldCurrents=new double[pointCount];double[]feldVoltages=new double[pointCount];
strangCurrents[0]=new double[pointCount];strangVoltages[0]=new double[pointCount];for(int point=0;point<pointCount;point++){double current=ModuleStrings[0][0].UvonIKennlinie.xWerte[point];
// Example: at a module point of 8 A and 30 V, with 20 modules per string, Rstrang 0.5 and 3
// strings, the string voltage is 600 − 4 = 596 V and the field current is 24 A.
double feldCurrent=current*strangCount;double strangVoltage=ModuleStrings[0][0].UvonIKennlinie.yWerte[point]*modulesPerString-current*rStrang;
// Continuing the example with RkabelDC 0.1: the field voltage is 596 − 24 × 0.1 = 593.6 V, which
// gives about 14246 W at that point.
strangCurrents[0][point]=current;strangVoltages[0][point]=strangVoltage;feldCurrents[point]=feldCurrent;feldVoltages[point]=strangVoltage-feldCurrent*rKabel;
// Keeps the point with the largest voltage-times-current product as the maximum power point.
double pointCurrent=feldCurrents[point];double pointVoltage=feldVoltages[point];if(maxPower<pointVoltage*pointCurrent){MppVoltage=pointVoltage;
// Every string gets a curve over string 0's arrays, because all strings are identical in this
// path.
MppCurrent=pointCurrent;maxPower=MppVoltage*MppCurrent;}}for(int strang=0;strang<strangCount;strang++){StrangKennlinien[strang]=new LinearInterpolation(strangVoltages[0],strangCurrents[0]);
}FeldIvonU=new LinearInterpolation(feldVoltages,feldCurrents);FeldUvonI=new LinearInterpolation(feldCurrents,feldVoltages);OpenCircuitVoltage=FeldUvonI.yWerte[0];
// Open-circuit voltage and short-circuit current are read from the first stored point of each
// field curve. Every module then copies module [0][0]'s state so per-module values match. A log
// entry is written only when the step size equals the log interval and the curve has more than one
// point.
ShortCircuitCurrent=FeldIvonU.yWerte[0];foreach(List<IPvModul>strings in ModuleStrings){foreach(IPvModul modul in strings){modul.CopyFromUniqueModule(ModuleStrings[0][0]);
}}if(OutKennlinie.LogThis&&info.StepSize==info.LogInterval&&FeldIvonU.xWerte.Length>1){ivListFeld.Append(info.SimulationTime);ivListFeld.Append(
"0x2c002a003c0028003e4c8f9bab69ab8839823c39db861e3d");ivListFeld.Append(FeldIvonU);ivListFeld.Append("0x2c002a003c0028003e4cb90cd11c65bd31dcdbf768a356701a625be62c9044e42b6d");
}}private void CalculateMixedKennlinie(SimulationInfo info,double abregelung,bool withShading){long start=Environment.TickCount;if(!AnyRefModHasIvCurve()){FeldIvonU=new LinearInterpolation
(new double[1],new double[1]);FeldUvonI=new LinearInterpolation(new double[1],new double[1]);MppVoltage=0;MppCurrent=0;}List<LinearInterpolation>kennlinien=new List<
LinearInterpolation>();double totalPmpp=0d;foreach(List<IPvModul>modules in ModuleStrings){start=Environment.TickCount;List<double>currents=new List<double>();List<double>
voltages=new List<double>();List<KeyValuePair<IPvModul,int>>uniqueModules=KennlinienHelper.GetUniqueModules(modules,info,withShading);List<IPvModul>groupModulesScaled=KennlinienHelper.
ScaleKennlinieOfUniqueGroup(uniqueModules);bool allIso=true;foreach(KeyValuePair<IPvModul,int>pair in uniqueModules){allIso&=pair.Key.UvonIKennlinie is IsoInterpolation;
}double strangPmpp=0;if(allIso){foreach(KeyValuePair<IPvModul,int>pair in uniqueModules){strangPmpp+=pair.Key.Pmpp;}totalPmpp+=strangPmpp;}timings[2]+=
Environment.TickCount-start;start=Environment.TickCount;bool thinOut=groupModulesScaled.Count>10;for(int index=0;index<groupModulesScaled.Count;index++){
// With more than 10 scaled modules, only positions 1, 4, 7 and so on serve as base curves, so 12
// modules give 4 bases. At each base current point, the other modules' voltages at that current
// are added to give the series voltage, and then current × Rstrang is subtracted. For all-Iso
// strings the voltage is capped at strangPmpp divided by current, so 6000 W at 10 A caps it at 600
// V. Points from all bases go into one curve, which is cleaned with 0.05, and the group scaling is
// then reset.
IPvModul modul_base=groupModulesScaled[index];if(!thinOut||groupModulesScaled.IndexOf(modul_base)%3==1){for(int ivIndex=0;ivIndex<modul_base.
UvonIKennlinie.xWerte.Length;ivIndex++){double current=modul_base.UvonIKennlinie.xWerte[ivIndex];double voltage=modul_base.UvonIKennlinie.yWerte[
ivIndex];for(int index2=0;index2<groupModulesScaled.Count;index2++){if(index!=index2){IPvModul module=groupModulesScaled[index2];voltage+=module.UvonIKennlinie.
GetY(current);}}double scale=1;currents.Add(current*scale);double strangVoltage=voltage-current*scale*Rstrang.Value;if(
allIso){if(strangVoltage>strangPmpp/(current*scale)){strangVoltage=strangPmpp/(current*scale);}}voltages.Add(strangVoltage);}}}timings[3]+=
Environment.TickCount-start;start=Environment.TickCount;double[]currentArray=currents.ToArray();double[]voltageArray=voltages.ToArray();LinearInterpolation
 strangKennlinie=allIso?new IsoInterpolation(voltageArray,currentArray):new LinearInterpolation(voltageArray,currentArray);strangKennlinie=KennlinienHelper.CleanKennlinie(
strangKennlinie,0.05);kennlinien.Add(strangKennlinie);KennlinienHelper.ResetKennlinieOfUniqueGroup(uniqueModules);timings[4]+=Environment.TickCount-start;
}StrangKennlinien=kennlinien.ToArray();if(OutKennlinie.LogThis&&kennlinien.Count>1&&info.StepSize==info.LogInterval){int strangNumber=1;foreach(LinearInterpolation
 kennlinie in kennlinien){if(kennlinie.xWerte.Length>1){ivListStraenge[strangNumber-1].Append(info.SimulationTime);ivListStraenge[strangNumber-1].Append("0x2c002a003c0028003e4c6b55b165c79e051feacd4adb5692");
// strangNumber advances for every curve, including curves skipped for having a single point, so
// each string always writes to its own builder. Logging happens only with more than one string.
ivListStraenge[strangNumber-1].Append(kennlinie);ivListStraenge[strangNumber-1].Append("0x2c002a003c0028003e4c31sY6BsFH2012011c57508a407f9dcff0b7620d53b8c3");}strangNumber++;
}}start=Environment.TickCount;List<double>feldCurrents=new List<double>();List<double>feldVoltages=new List<double>();double maxPower=0d;bool thinOutStrings=kennlinien.Count>
4;double rKabel=RkabelDC.Value;bool allStringsIso=true;foreach(LinearInterpolation kennlinie in kennlinien){allStringsIso&=kennlinie is IsoInterpolation;
}foreach(LinearInterpolation stringKennlinie in kennlinien){if(!thinOutStrings||kennlinien.IndexOf(stringKennlinie)%3==1){for(int point=0;point<stringKennlinie.xWerte.
Length;point++){double voltage=stringKennlinie.xWerte[point];double current=0;foreach(LinearInterpolation kennlinie in kennlinien){current+=
kennlinie.GetY(voltage);}double feldVoltage=voltage-current*rKabel;if(allStringsIso&&feldVoltage>totalPmpp/current){current=totalPmpp/feldVoltage;
}feldCurrents.Add(current);feldVoltages.Add(feldVoltage);if(maxPower<feldVoltage*current){MppVoltage=feldVoltage;MppCurrent=current;maxPower=MppVoltage*MppCurrent;
}}}}double[]feldCurrentArray=feldCurrents.ToArray();double[]feldVoltageArray=feldVoltages.ToArray();FeldIvonU=new LinearInterpolation(feldVoltageArray,feldCurrentArray);FeldUvonI=
new LinearInterpolation(feldCurrentArray,feldVoltageArray);OpenCircuitVoltage=FeldUvonI.yWerte[0];ShortCircuitCurrent=FeldIvonU.yWerte[0];timings[5]+=Environment.TickCount-
start;if(OutKennlinie.LogThis&&info.StepSize==info.LogInterval&&FeldIvonU.xWerte.Length>1){ivListFeld.Append(info.SimulationTime);
// The field curve sums, at each base string's voltage, the currents of all strings in parallel,
// then subtracts current × RkabelDC. With more than 4 strings only positions 1, 4 and so on act as
// bases, so 6 strings give bases 1 and 4. When every string curve is Iso, the current is capped at
// totalPmpp divided by the field voltage.
ivListFeld.Append("0x2c002a003c0028003e4c2c9106cfb1a6071091b68e632b502653023fd654");ivListFeld.Append(FeldIvonU);ivListFeld.Append("0x2c002a003c0028003e4c59b5b73b1e74df013f21a103f67815b90d1fc60a603b0c3");
}}private bool AnyRefModHasIvCurve(){foreach(List<IPvModul>strings in ModuleStrings){foreach(IPvModul modul in strings){if(modul.RefModHasIvCurveOtherThan0
){return true;}}}return false;}public bool CheckIfAllStringsEqual(){return KennlinienHelper.AlleRefModsGleich(ModuleStrings)&&KennlinienHelper.CheckStränge(
Straenge.Value,ModuleStrings);}private void SetShadowsOfAllModules(SimulationInfo info){foreach(List<IPvModul>strings in ModuleStrings){foreach(IPvModul modul in strings
){modul.SetShadows(info);}}}}}
