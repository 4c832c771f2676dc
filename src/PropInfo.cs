/// <summary>
/// Serializable record of one prop's text fields, read by the detail popup to fill its labels.
/// </summary>
[System.Serializable]
public class PropInfo
{
    public string Code;
    public string Nm;
    public string NmSt;
    public string Tt;
    public string Lv;
    public string Stt;
    public string RsrAcs;
    public string Csf;

    public PropInfo()
    {
    }
}
