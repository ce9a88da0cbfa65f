using System;

/// <summary>
/// A plain data holder with no checks. All URLs stay null until they are assigned, so readers must
/// handle missing links.
/// </summary>
public class UpdateAnswer
{
    private string type;
    private string uPDATE;
    private string dB;
    private string updateInfo;
    private bool isNewDB;
    private bool isNewUpdate;
    private string url;

    /// <summary>
    /// ie WPF/V3
    /// </summary>
    public string Type
    {
        get { return type; }
        set { type = value; }
    }
    /// <summary>
    /// URL zusammnbau PfADES
    /// /Updateinfos/WPF/UpdateInfos_TA.xml
    /// Die URL die für update Informationen genutzt wird
    /// </summary>
    public string UpdateUrl
    {
        get { return uPDATE; }
        set { uPDATE = value; }
    }
    /// <summary>
    /// Die URL mit der die Datenbank aktualisiert werden kann:
    /// URL zusammnbau PfADES
    /// FTPUser + FTPPassWD + FTPURL + DbPath (aus UpdateInfos_TA.xml angabe /DbUpdateWpf/wpf_an_tal08.sdf)
    /// </summary>
    public string DbUrl
    {
        get { return dB; }
        set { dB = value; }
    }
    public string UpdateInfo
    {
        get { return updateInfo; }
        set { updateInfo = value; }
    }
    /// <summary>
    /// If there is a newer Database version on Offline Server
    /// </summary>
    public bool NewDb
    {
        // Independent of NewUpdate; either flag, both or neither may be set.
        get { return isNewDB; }
        set { isNewDB = value; }
    }
    /// <summary>
    /// If there is a newer version on Offline Server
    /// </summary>
    public bool NewUpdate
    {
        get { return isNewUpdate; }
        set { isNewUpdate = value; }
    }
    /// <summary>
    /// Backed by a separate field from UpdateUrl, so the two URLs can differ.
    /// </summary>
    public string InfoUrl
    {
        get { return url; }
        set { url = value; }
    }
}
