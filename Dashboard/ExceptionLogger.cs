/*
 * Holds one shared Logger; TCP_Connector's error handlers call it, so assign it first.
 */
namespace Dashboard
{
    public static class ExceptionLogger
    {
        public static Logger logger;
    }
}
