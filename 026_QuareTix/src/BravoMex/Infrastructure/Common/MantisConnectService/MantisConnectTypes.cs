/*
 * Plain property bags that carry issue data through the SOAP contract; SoapType puts every type in
 * the same service namespace so that SOAP-encoded serialization maps them to the service's XML
 * types. IssueData is the main payload: free-text fields are plain strings, while enumerated
 * values such as priority, severity, status and resolution are ObjectRef id and name pairs, and
 * the reporter is an AccountData holding only an id. The classes with no members carry no values
 * of their own.
 */
using System;
using System.Xml.Serialization;

namespace BravoMex.Infrastructure.Common.MantisConnectService
{
    // The data types of the MantisConnect SOAP interface (Mantis bug tracker), with the members this
    // program sets and reads; the others are only passed through the contract.

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class ObjectRef
    {
        /// <summary>
        /// The identifier of the referenced entry, held as a string rather than a number; name is
        /// its display text.
        /// </summary>
        public string id { get; set; }

        public string name { get; set; }
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class AccountData
    {
        /// <summary>
        /// Only the account id is mapped, so a reporter is identified by id alone.
        /// </summary>
        public string id { get; set; }
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class IssueNoteData
    {
        public string text { get; set; }
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class IssueData
    {
        /// <summary>
        /// Member names match the service's element names exactly, with no XmlElement or
        /// SoapElement renaming, so renaming a property, for example view_state, changes the XML it
        /// maps to.
        /// </summary>
        public string id { get; set; }

        public ObjectRef project { get; set; }

        /// <summary>
        /// Category is a bare string, unlike priority or status, which are ObjectRef pairs.
        /// </summary>
        public string category { get; set; }

        public ObjectRef priority { get; set; }

        public ObjectRef severity { get; set; }

        public ObjectRef status { get; set; }

        /// <summary>
        /// The reporter is an AccountData whose only mapped member is its id.
        /// </summary>
        public AccountData reporter { get; set; }

        public string summary { get; set; }

        public string version { get; set; }

        public ObjectRef reproducibility { get; set; }

        public ObjectRef projection { get; set; }

        public ObjectRef eta { get; set; }

        public ObjectRef resolution { get; set; }

        public string description { get; set; }

        public ObjectRef view_state { get; set; }
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class UserData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class TagData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class RelationshipData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class ProjectData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class IssueHeaderData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class ProjectVersionData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class ProjectAttachmentData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class CustomFieldDefinitionData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class FilterData
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class ProfileDataSearchResult
    {
    }

    [Serializable]
    [SoapType(Namespace = "http://futureware.biz/mantisconnect")]
    public class TagDataSearchResult
    {
    }
}
