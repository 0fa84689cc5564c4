namespace SerialTunnel
{
    /// <summary>
    /// One SPABUS slave, known by its id on the bus.
    /// </summary>
    public class SpabusSlave
    {
        public int Id;
    }
}
