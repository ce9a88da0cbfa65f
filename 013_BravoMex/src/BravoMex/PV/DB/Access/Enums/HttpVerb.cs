/*
 * Names four HTTP request methods as enum values: GET, POST, PUT and DELETE.
 */
namespace BravoMex.PV.DB.Access.Enums
{
    public enum HttpVerb
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
