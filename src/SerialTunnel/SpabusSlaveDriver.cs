namespace SerialTunnel
{
    /// <summary>
    /// The SPABUS slave driver of a serial item; it holds nothing yet.
    /// </summary>
    class SpabusSlaveDriver
    {
    }
}
