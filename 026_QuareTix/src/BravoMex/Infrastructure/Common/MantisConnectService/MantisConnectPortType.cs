/*
 * Declares the operations of the MantisConnect SOAP service for a WCF client. Each operation
 * appears twice, blocking and Task-returning, under the same Action, so WCF treats the pair as one
 * operation and a caller may use either. Every operation but mc_version takes the user name and
 * password, so no login state is carried between calls. Rpc style with Encoded use builds each
 * message as an element named after the operation, with children named after the parameters and
 * SOAP encoding, so renaming a parameter changes the message. ReplyAction "*" accepts the reply
 * whatever its action, SupportFaults has the XmlSerializer read SOAP faults as well, and
 * ConfigurationName is the contract name a configuration file's endpoint would use.
 */
using System.ServiceModel;
using System.Threading.Tasks;

namespace BravoMex.Infrastructure.Common.MantisConnectService
{
    /// <summary>
    /// The service contract of the MantisConnect SOAP interface of the Mantis bug tracker, as its
    /// client MantisConnectPortTypeClient calls it.
    /// </summary>
    [ServiceContract(Namespace = "http://futureware.biz/mantisconnect", ConfigurationName = "MantisConnectService.MantisConnectPortType")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Encoded, SupportFaults = true)]
    public interface MantisConnectPortType
    {
        /// <summary>
        /// The one operation without credentials: the request carries no parameters and the reply
        /// is a plain string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_version", ReplyAction = "*")]
        string mc_version();

        /// <summary>
        /// Task form of mc_version; the shared Action is what lets WCF fold the two methods into
        /// one operation.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_version", ReplyAction = "*")]
        Task<string> mc_versionAsync();

        /// <summary>
        /// Returns UserData for the given credentials; later calls do not take this UserData but
        /// send the same credentials again.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_login", ReplyAction = "*")]
        UserData mc_login(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_login", ReplyAction = "*")]
        Task<UserData> mc_loginAsync(string username, string password);

        /// <summary>
        /// From here through mc_enum_custom_field_types, each enum call has one shape: credentials
        /// in, an ObjectRef array out. Only the Action tells them apart.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_status", ReplyAction = "*")]
        ObjectRef[] mc_enum_status(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_status", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_statusAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_priorities", ReplyAction = "*")]
        ObjectRef[] mc_enum_priorities(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_priorities", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_prioritiesAsync(string username, string password);

        /// <summary>
        /// Priorities, severities and reproducibilities share one signature, so only the method
        /// chosen decides which list comes back.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_severities", ReplyAction = "*")]
        ObjectRef[] mc_enum_severities(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_severities", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_severitiesAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_reproducibilities", ReplyAction = "*")]
        ObjectRef[] mc_enum_reproducibilities(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_reproducibilities", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_reproducibilitiesAsync(string username, string password);

        /// <summary>
        /// The name says projections, not projects, and this Action is separate from every
        /// mc_project_ operation.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_projections", ReplyAction = "*")]
        ObjectRef[] mc_enum_projections(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_projections", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_projectionsAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_etas", ReplyAction = "*")]
        ObjectRef[] mc_enum_etas(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_etas", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_etasAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_resolutions", ReplyAction = "*")]
        ObjectRef[] mc_enum_resolutions(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_resolutions", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_resolutionsAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_access_levels", ReplyAction = "*")]
        ObjectRef[] mc_enum_access_levels(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_access_levels", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_access_levelsAsync(string username, string password);

        /// <summary>
        /// mc_enum_project_status and mc_enum_status are distinct operations with the same
        /// signature, so the compiler cannot catch a mix-up between them.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_project_status", ReplyAction = "*")]
        ObjectRef[] mc_enum_project_status(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_project_status", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_project_statusAsync(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_project_view_states", ReplyAction = "*")]
        ObjectRef[] mc_enum_project_view_states(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_project_view_states", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_project_view_statesAsync(string username, string password);

        /// <summary>
        /// mc_enum_view_states and mc_enum_project_view_states likewise differ only in Action.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_view_states", ReplyAction = "*")]
        ObjectRef[] mc_enum_view_states(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_view_states", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_view_statesAsync(string username, string password);

        /// <summary>
        /// The last of the ObjectRef enum calls; mc_enum_get below has a different shape.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_custom_field_types", ReplyAction = "*")]
        ObjectRef[] mc_enum_custom_field_types(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_custom_field_types", ReplyAction = "*")]
        Task<ObjectRef[]> mc_enum_custom_field_typesAsync(string username, string password);

        /// <summary>
        /// The enumeration to fetch is named by a string, and the reply is one string rather than
        /// an ObjectRef array, so parsing it falls to the caller.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_get", ReplyAction = "*")]
        string mc_enum_get(string username, string password, string enumeration);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_enum_get", ReplyAction = "*")]
        Task<string> mc_enum_getAsync(string username, string password, string enumeration);

        /// <summary>
        /// Issue ids travel as strings in every issue call; this one answers only with a bool.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_exists", ReplyAction = "*")]
        bool mc_issue_exists(string username, string password, string issue_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_exists", ReplyAction = "*")]
        Task<bool> mc_issue_existsAsync(string username, string password, string issue_id);

        /// <summary>
        /// Returns the whole IssueData for one issue id string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get", ReplyAction = "*")]
        IssueData mc_issue_get(string username, string password, string issue_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get", ReplyAction = "*")]
        Task<IssueData> mc_issue_getAsync(string username, string password, string issue_id);

        /// <summary>
        /// Takes a project id string and answers with an issue id, also as a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get_biggest_id", ReplyAction = "*")]
        string mc_issue_get_biggest_id(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get_biggest_id", ReplyAction = "*")]
        Task<string> mc_issue_get_biggest_idAsync(string username, string password, string project_id);

        /// <summary>
        /// Looks up an issue id string from the summary text.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get_id_from_summary", ReplyAction = "*")]
        string mc_issue_get_id_from_summary(string username, string password, string summary);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_get_id_from_summary", ReplyAction = "*")]
        Task<string> mc_issue_get_id_from_summaryAsync(string username, string password, string summary);

        /// <summary>
        /// Sends a full IssueData and gets the new issue's id back as a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_add", ReplyAction = "*")]
        string mc_issue_add(string username, string password, IssueData issue);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_add", ReplyAction = "*")]
        Task<string> mc_issue_addAsync(string username, string password, IssueData issue);

        /// <summary>
        /// The parameter is issueId here, unlike issue_id elsewhere; under Rpc style the parameter
        /// name is the element name on the wire, so it must stay as it is.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_update", ReplyAction = "*")]
        bool mc_issue_update(string username, string password, string issueId, IssueData issue);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_update", ReplyAction = "*")]
        Task<bool> mc_issue_updateAsync(string username, string password, string issueId, IssueData issue);

        /// <summary>
        /// Sends the whole TagData array for one issue in a single call, and the reply is a bool.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_set_tags", ReplyAction = "*")]
        bool mc_issue_set_tags(string username, string password, string issue_id, TagData[] tags);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_set_tags", ReplyAction = "*")]
        Task<bool> mc_issue_set_tagsAsync(string username, string password, string issue_id, TagData[] tags);

        /// <summary>
        /// Deletes by issue id string and reports success as a bool.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_delete", ReplyAction = "*")]
        bool mc_issue_delete(string username, string password, string issue_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_delete", ReplyAction = "*")]
        Task<bool> mc_issue_deleteAsync(string username, string password, string issue_id);

        /// <summary>
        /// The note is sent together with the id of the issue it belongs to, and the reply is a
        /// string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_add", ReplyAction = "*")]
        string mc_issue_note_add(string username, string password, string issue_id, IssueNoteData note);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_add", ReplyAction = "*")]
        Task<string> mc_issue_note_addAsync(string username, string password, string issue_id, IssueNoteData note);

        /// <summary>
        /// Needs only the note id, not the issue id.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_delete", ReplyAction = "*")]
        bool mc_issue_note_delete(string username, string password, string issue_note_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_delete", ReplyAction = "*")]
        Task<bool> mc_issue_note_deleteAsync(string username, string password, string issue_note_id);

        /// <summary>
        /// Unlike mc_issue_update, this takes no id parameter; only the IssueNoteData is sent.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_update", ReplyAction = "*")]
        bool mc_issue_note_update(string username, string password, IssueNoteData note);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_note_update", ReplyAction = "*")]
        Task<bool> mc_issue_note_updateAsync(string username, string password, IssueNoteData note);

        /// <summary>
        /// Adds a RelationshipData to the given issue, and the reply is a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_relationship_add", ReplyAction = "*")]
        string mc_issue_relationship_add(string username, string password, string issue_id, RelationshipData relationship);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_relationship_add", ReplyAction = "*")]
        Task<string> mc_issue_relationship_addAsync(string username, string password, string issue_id, RelationshipData relationship);

        /// <summary>
        /// Needs both the issue id and the relationship id.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_relationship_delete", ReplyAction = "*")]
        bool mc_issue_relationship_delete(string username, string password, string issue_id, string relationship_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_relationship_delete", ReplyAction = "*")]
        Task<bool> mc_issue_relationship_deleteAsync(string username, string password, string issue_id, string relationship_id);

        /// <summary>
        /// The byte array is sent whole in one message, base64-encoded by the XmlSerializer; the
        /// raised limits of CreateBinding apply to received messages, not to this request.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_add", ReplyAction = "*")]
        string mc_issue_attachment_add(string username, string password, string issue_id, string name, string file_type, byte[] content);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_add", ReplyAction = "*")]
        Task<string> mc_issue_attachment_addAsync(string username, string password, string issue_id, string name, string file_type, byte[] content);

        /// <summary>
        /// Deletes by attachment id string alone.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_delete", ReplyAction = "*")]
        bool mc_issue_attachment_delete(string username, string password, string issue_attachment_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_delete", ReplyAction = "*")]
        Task<bool> mc_issue_attachment_deleteAsync(string username, string password, string issue_attachment_id);

        /// <summary>
        /// The reply holds the whole file as one byte array in memory, within the raised receive
        /// limits of CreateBinding.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_get", ReplyAction = "*")]
        byte[] mc_issue_attachment_get(string username, string password, string issue_attachment_id);

        /// <summary>
        /// The Task form still buffers the complete message before it completes.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_attachment_get", ReplyAction = "*")]
        Task<byte[]> mc_issue_attachment_getAsync(string username, string password, string issue_attachment_id);

        /// <summary>
        /// Creates a project from ProjectData, and the new id comes back as a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_add", ReplyAction = "*")]
        string mc_project_add(string username, string password, ProjectData project);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_add", ReplyAction = "*")]
        Task<string> mc_project_addAsync(string username, string password, ProjectData project);

        /// <summary>
        /// Deletes the project with this id string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_delete", ReplyAction = "*")]
        bool mc_project_delete(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_delete", ReplyAction = "*")]
        Task<bool> mc_project_deleteAsync(string username, string password, string project_id);

        /// <summary>
        /// Sends both the id and the full ProjectData.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_update", ReplyAction = "*")]
        bool mc_project_update(string username, string password, string project_id, ProjectData project);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_update", ReplyAction = "*")]
        Task<bool> mc_project_updateAsync(string username, string password, string project_id, ProjectData project);

        /// <summary>
        /// Maps a project name to its id string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_id_from_name", ReplyAction = "*")]
        string mc_project_get_id_from_name(string username, string password, string project_name);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_id_from_name", ReplyAction = "*")]
        Task<string> mc_project_get_id_from_nameAsync(string username, string password, string project_name);

        /// <summary>
        /// page_number and per_page are strings like the ids, so the caller formats the numbers.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_issues", ReplyAction = "*")]
        IssueData[] mc_project_get_issues(string username, string password, string project_id, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_issues", ReplyAction = "*")]
        Task<IssueData[]> mc_project_get_issuesAsync(string username, string password, string project_id, string page_number, string per_page);

        /// <summary>
        /// Takes the same arguments as mc_project_get_issues but returns IssueHeaderData instead of
        /// IssueData.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_issue_headers", ReplyAction = "*")]
        IssueHeaderData[] mc_project_get_issue_headers(string username, string password, string project_id, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_issue_headers", ReplyAction = "*")]
        Task<IssueHeaderData[]> mc_project_get_issue_headersAsync(string username, string password, string project_id, string page_number, string per_page);

        /// <summary>
        /// The access level is passed as a string, next to the project id.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_users", ReplyAction = "*")]
        AccountData[] mc_project_get_users(string username, string password, string project_id, string access);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_users", ReplyAction = "*")]
        Task<AccountData[]> mc_project_get_usersAsync(string username, string password, string project_id, string access);

        /// <summary>
        /// Needs only the credentials and returns ProjectData entries.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_projects_get_user_accessible", ReplyAction = "*")]
        ProjectData[] mc_projects_get_user_accessible(string username, string password);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_projects_get_user_accessible", ReplyAction = "*")]
        Task<ProjectData[]> mc_projects_get_user_accessibleAsync(string username, string password);

        /// <summary>
        /// Categories come back as plain strings, not as ObjectRef entries.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_categories", ReplyAction = "*")]
        string[] mc_project_get_categories(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_categories", ReplyAction = "*")]
        Task<string[]> mc_project_get_categoriesAsync(string username, string password, string project_id);

        /// <summary>
        /// Under Rpc style the p_ prefixes are part of the wire element names, so these parameters
        /// keep them.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_add_category", ReplyAction = "*")]
        string mc_project_add_category(string username, string password, string project_id, string p_category_name);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_add_category", ReplyAction = "*")]
        Task<string> mc_project_add_categoryAsync(string username, string password, string project_id, string p_category_name);

        /// <summary>
        /// Returns a string, unlike the bool returned by the other delete operations.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_delete_category", ReplyAction = "*")]
        string mc_project_delete_category(string username, string password, string project_id, string p_category_name);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_delete_category", ReplyAction = "*")]
        Task<string> mc_project_delete_categoryAsync(string username, string password, string project_id, string p_category_name);

        /// <summary>
        /// Sends three p_ strings besides the project id, all in one call.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_rename_category_by_name", ReplyAction = "*")]
        string mc_project_rename_category_by_name(string username, string password, string project_id, string p_category_name, string p_category_name_new, string p_assigned_to);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_rename_category_by_name", ReplyAction = "*")]
        Task<string> mc_project_rename_category_by_nameAsync(string username, string password, string project_id, string p_category_name, string p_category_name_new, string p_assigned_to);

        /// <summary>
        /// Returns ProjectVersionData entries for the project id; the released and unreleased
        /// variants below share this signature.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_versions", ReplyAction = "*")]
        ProjectVersionData[] mc_project_get_versions(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_versions", ReplyAction = "*")]
        Task<ProjectVersionData[]> mc_project_get_versionsAsync(string username, string password, string project_id);

        /// <summary>
        /// There is no project id parameter; only the ProjectVersionData is sent.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_add", ReplyAction = "*")]
        string mc_project_version_add(string username, string password, ProjectVersionData version);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_add", ReplyAction = "*")]
        Task<string> mc_project_version_addAsync(string username, string password, ProjectVersionData version);

        /// <summary>
        /// version_id and the data travel separately, as in mc_project_update.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_update", ReplyAction = "*")]
        bool mc_project_version_update(string username, string password, string version_id, ProjectVersionData version);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_update", ReplyAction = "*")]
        Task<bool> mc_project_version_updateAsync(string username, string password, string version_id, ProjectVersionData version);

        /// <summary>
        /// Deletes by version id string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_delete", ReplyAction = "*")]
        bool mc_project_version_delete(string username, string password, string version_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_version_delete", ReplyAction = "*")]
        Task<bool> mc_project_version_deleteAsync(string username, string password, string version_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_released_versions", ReplyAction = "*")]
        ProjectVersionData[] mc_project_get_released_versions(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_released_versions", ReplyAction = "*")]
        Task<ProjectVersionData[]> mc_project_get_released_versionsAsync(string username, string password, string project_id);

        /// <summary>
        /// This is the third operation with the get_versions signature, so a mix-up among the three
        /// compiles without complaint.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_unreleased_versions", ReplyAction = "*")]
        ProjectVersionData[] mc_project_get_unreleased_versions(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_unreleased_versions", ReplyAction = "*")]
        Task<ProjectVersionData[]> mc_project_get_unreleased_versionsAsync(string username, string password, string project_id);

        /// <summary>
        /// Lists project-level attachments as ProjectAttachmentData entries.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_attachments", ReplyAction = "*")]
        ProjectAttachmentData[] mc_project_get_attachments(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_attachments", ReplyAction = "*")]
        Task<ProjectAttachmentData[]> mc_project_get_attachmentsAsync(string username, string password, string project_id);

        /// <summary>
        /// Returns CustomFieldDefinitionData entries for the project id.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_custom_fields", ReplyAction = "*")]
        CustomFieldDefinitionData[] mc_project_get_custom_fields(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_custom_fields", ReplyAction = "*")]
        Task<CustomFieldDefinitionData[]> mc_project_get_custom_fieldsAsync(string username, string password, string project_id);

        /// <summary>
        /// As with mc_issue_attachment_get, the whole file arrives as one byte array.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_get", ReplyAction = "*")]
        byte[] mc_project_attachment_get(string username, string password, string project_attachment_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_get", ReplyAction = "*")]
        Task<byte[]> mc_project_attachment_getAsync(string username, string password, string project_attachment_id);

        /// <summary>
        /// Besides name, file type and content, it carries a title and a description, which
        /// mc_issue_attachment_add does not take.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_add", ReplyAction = "*")]
        string mc_project_attachment_add(string username, string password, string project_id, string name, string title, string description, string file_type, byte[] content);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_add", ReplyAction = "*")]
        Task<string> mc_project_attachment_addAsync(string username, string password, string project_id, string name, string title, string description, string file_type, byte[] content);

        /// <summary>
        /// Deletes by project attachment id alone.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_delete", ReplyAction = "*")]
        bool mc_project_attachment_delete(string username, string password, string project_attachment_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_attachment_delete", ReplyAction = "*")]
        Task<bool> mc_project_attachment_deleteAsync(string username, string password, string project_attachment_id);

        /// <summary>
        /// Returns plain strings for the subprojects of the given project id.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_all_subprojects", ReplyAction = "*")]
        string[] mc_project_get_all_subprojects(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_project_get_all_subprojects", ReplyAction = "*")]
        Task<string[]> mc_project_get_all_subprojectsAsync(string username, string password, string project_id);

        /// <summary>
        /// Returns FilterData entries for the project; the filter_id taken by the two operations
        /// below is a string, like every id here.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get", ReplyAction = "*")]
        FilterData[] mc_filter_get(string username, string password, string project_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get", ReplyAction = "*")]
        Task<FilterData[]> mc_filter_getAsync(string username, string password, string project_id);

        /// <summary>
        /// Takes project, filter and paging arguments, all as strings, and returns full IssueData.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get_issues", ReplyAction = "*")]
        IssueData[] mc_filter_get_issues(string username, string password, string project_id, string filter_id, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get_issues", ReplyAction = "*")]
        Task<IssueData[]> mc_filter_get_issuesAsync(string username, string password, string project_id, string filter_id, string page_number, string per_page);

        /// <summary>
        /// Takes the same arguments as mc_filter_get_issues and returns IssueHeaderData entries.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get_issue_headers", ReplyAction = "*")]
        IssueHeaderData[] mc_filter_get_issue_headers(string username, string password, string project_id, string filter_id, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_filter_get_issue_headers", ReplyAction = "*")]
        Task<IssueHeaderData[]> mc_filter_get_issue_headersAsync(string username, string password, string project_id, string filter_id, string page_number, string per_page);

        /// <summary>
        /// Reads one setting named by config_var; the value always arrives as a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_config_get_string", ReplyAction = "*")]
        string mc_config_get_string(string username, string password, string config_var);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_config_get_string", ReplyAction = "*")]
        Task<string> mc_config_get_stringAsync(string username, string password, string config_var);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_checkin", ReplyAction = "*")]
        bool mc_issue_checkin(string username, string password, string issue_id, string comment, bool @fixed);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_issue_checkin", ReplyAction = "*")]
        Task<bool> mc_issue_checkinAsync(string username, string password, string issue_id, string comment, bool @fixed);

        /// <summary>
        /// Reads one preference named by pref_name for a project id, with a string reply.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_user_pref_get_pref", ReplyAction = "*")]
        string mc_user_pref_get_pref(string username, string password, string project_id, string pref_name);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_user_pref_get_pref", ReplyAction = "*")]
        Task<string> mc_user_pref_get_prefAsync(string username, string password, string project_id, string pref_name);

        /// <summary>
        /// Paged like the issue lists, but the reply is a ProfileDataSearchResult object rather
        /// than a bare array.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_user_profiles_get_all", ReplyAction = "*")]
        ProfileDataSearchResult mc_user_profiles_get_all(string username, string password, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_user_profiles_get_all", ReplyAction = "*")]
        Task<ProfileDataSearchResult> mc_user_profiles_get_allAsync(string username, string password, string page_number, string per_page);

        /// <summary>
        /// Follows the same paging and wrapper pattern as mc_user_profiles_get_all, here for tags.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_get_all", ReplyAction = "*")]
        TagDataSearchResult mc_tag_get_all(string username, string password, string page_number, string per_page);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_get_all", ReplyAction = "*")]
        Task<TagDataSearchResult> mc_tag_get_allAsync(string username, string password, string page_number, string per_page);

        /// <summary>
        /// Creates one TagData, and the new id comes back as a string.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_add", ReplyAction = "*")]
        string mc_tag_add(string username, string password, TagData tag);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_add", ReplyAction = "*")]
        Task<string> mc_tag_addAsync(string username, string password, TagData tag);

        /// <summary>
        /// Deletes by tag id string and reports success as a bool.
        /// </summary>
        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_delete", ReplyAction = "*")]
        bool mc_tag_delete(string username, string password, string tag_id);

        [OperationContract(Action = "http://futureware.biz/mantisconnect/mc_tag_delete", ReplyAction = "*")]
        Task<bool> mc_tag_deleteAsync(string username, string password, string tag_id);
    }
}
