namespace UpdateUtil.Services
{
    public enum ServiceError
    {
        None
    }
}
