namespace Cydemex.TalroZa.Common.Remoting
{
    /// <summary>
    /// Markerar typer som en connector får skapa åt klienten.
    /// </summary>
    public interface IConnectorCreatable
    {
    }
}
