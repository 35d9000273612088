namespace UpdateUtil.Services
{
    public enum ServiceType
    {
        None
    }
}
