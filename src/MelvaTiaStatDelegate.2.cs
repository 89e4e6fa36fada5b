namespace DalsaZo.NET
{
    /// <summary>
    /// Receives one stat by value, including its full id and member number.
    /// </summary>
    public delegate void MelvaTiaStatDelegate(MelvaTiaStat stat);
}
