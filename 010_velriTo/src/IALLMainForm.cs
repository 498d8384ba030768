namespace velriTo
{
    public interface IALLMainForm
    {
    }
}
