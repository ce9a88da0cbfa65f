using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;
namespace BravoMex.Infrastructure.Common.MantisConnectService
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class MantisConnectPortTypeClient : ClientBase<MantisConnectPortType>, MantisConnectPortType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MantisConnectPortTypeClient()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MantisConnectPortTypeClient(string endpointConfigurationName):base(endpointConfigurationName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MantisConnectPortTypeClient(string endpointConfigurationName, string remoteAddress):base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MantisConnectPortTypeClient(string endpointConfigurationName, EndpointAddress remoteAddress):base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MantisConnectPortTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress):base(binding, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_version()
        {
            return Channel.mc_version();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_versionAsync()
        {
            return Channel.mc_versionAsync();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserData mc_login(string username, string password)
        {
            return Channel.mc_login(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<UserData> mc_loginAsync(string username, string password)
        {
            return Channel.mc_loginAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_status(string username, string password)
        {
            return Channel.mc_enum_status(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_statusAsync(string username, string password)
        {
            return Channel.mc_enum_statusAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_priorities(string username, string password)
        {
            return Channel.mc_enum_priorities(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_prioritiesAsync(string username, string password)
        {
            return Channel.mc_enum_prioritiesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_severities(string username, string password)
        {
            return Channel.mc_enum_severities(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_severitiesAsync(string username, string password)
        {
            return Channel.mc_enum_severitiesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_reproducibilities(string username, string password)
        {
            return Channel.mc_enum_reproducibilities(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_reproducibilitiesAsync(string username, string password)
        {
            return Channel.mc_enum_reproducibilitiesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_projections(string username, string password)
        {
            return Channel.mc_enum_projections(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_projectionsAsync(string username, string password)
        {
            return Channel.mc_enum_projectionsAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_etas(string username, string password)
        {
            return Channel.mc_enum_etas(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_etasAsync(string username, string password)
        {
            return Channel.mc_enum_etasAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_resolutions(string username, string password)
        {
            return Channel.mc_enum_resolutions(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_resolutionsAsync(string username, string password)
        {
            return Channel.mc_enum_resolutionsAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_access_levels(string username, string password)
        {
            return Channel.mc_enum_access_levels(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_access_levelsAsync(string username, string password)
        {
            return Channel.mc_enum_access_levelsAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_project_status(string username, string password)
        {
            return Channel.mc_enum_project_status(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_project_statusAsync(string username, string password)
        {
            return Channel.mc_enum_project_statusAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_project_view_states(string username, string password)
        {
            return Channel.mc_enum_project_view_states(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_project_view_statesAsync(string username, string password)
        {
            return Channel.mc_enum_project_view_statesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_view_states(string username, string password)
        {
            return Channel.mc_enum_view_states(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_view_statesAsync(string username, string password)
        {
            return Channel.mc_enum_view_statesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectRef[] mc_enum_custom_field_types(string username, string password)
        {
            return Channel.mc_enum_custom_field_types(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ObjectRef[]> mc_enum_custom_field_typesAsync(string username, string password)
        {
            return Channel.mc_enum_custom_field_typesAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_enum_get(string username, string password, string enumeration)
        {
            return Channel.mc_enum_get(username, password, enumeration);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_enum_getAsync(string username, string password, string enumeration)
        {
            return Channel.mc_enum_getAsync(username, password, enumeration);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_exists(string username, string password, string issue_id)
        {
            return Channel.mc_issue_exists(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_existsAsync(string username, string password, string issue_id)
        {
            return Channel.mc_issue_existsAsync(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueData mc_issue_get(string username, string password, string issue_id)
        {
            return Channel.mc_issue_get(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<IssueData> mc_issue_getAsync(string username, string password, string issue_id)
        {
            return Channel.mc_issue_getAsync(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_get_biggest_id(string username, string password, string project_id)
        {
            return Channel.mc_issue_get_biggest_id(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_get_biggest_idAsync(string username, string password, string project_id)
        {
            return Channel.mc_issue_get_biggest_idAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_get_id_from_summary(string username, string password, string summary)
        {
            return Channel.mc_issue_get_id_from_summary(username, password, summary);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_get_id_from_summaryAsync(string username, string password, string summary)
        {
            return Channel.mc_issue_get_id_from_summaryAsync(username, password, summary);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_add(string username, string password, IssueData issue)
        {
            return Channel.mc_issue_add(username, password, issue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_addAsync(string username, string password, IssueData issue)
        {
            return Channel.mc_issue_addAsync(username, password, issue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_update(string username, string password, string issueId, IssueData issue)
        {
            return Channel.mc_issue_update(username, password, issueId, issue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_updateAsync(string username, string password, string issueId, IssueData issue)
        {
            return Channel.mc_issue_updateAsync(username, password, issueId, issue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_set_tags(string username, string password, string issue_id, TagData[] tags)
        {
            return Channel.mc_issue_set_tags(username, password, issue_id, tags);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_set_tagsAsync(string username, string password, string issue_id, TagData[] tags)
        {
            return Channel.mc_issue_set_tagsAsync(username, password, issue_id, tags);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_delete(string username, string password, string issue_id)
        {
            return Channel.mc_issue_delete(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_deleteAsync(string username, string password, string issue_id)
        {
            return Channel.mc_issue_deleteAsync(username, password, issue_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_note_add(string username, string password, string issue_id, IssueNoteData note)
        {
            return Channel.mc_issue_note_add(username, password, issue_id, note);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_note_addAsync(string username, string password, string issue_id, IssueNoteData note)
        {
            return Channel.mc_issue_note_addAsync(username, password, issue_id, note);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_note_delete(string username, string password, string issue_note_id)
        {
            return Channel.mc_issue_note_delete(username, password, issue_note_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_note_deleteAsync(string username, string password, string issue_note_id)
        {
            return Channel.mc_issue_note_deleteAsync(username, password, issue_note_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_note_update(string username, string password, IssueNoteData note)
        {
            return Channel.mc_issue_note_update(username, password, note);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_note_updateAsync(string username, string password, IssueNoteData note)
        {
            return Channel.mc_issue_note_updateAsync(username, password, note);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_relationship_add(string username, string password, string issue_id, RelationshipData relationship)
        {
            return Channel.mc_issue_relationship_add(username, password, issue_id, relationship);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_relationship_addAsync(string username, string password, string issue_id, RelationshipData relationship)
        {
            return Channel.mc_issue_relationship_addAsync(username, password, issue_id, relationship);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_relationship_delete(string username, string password, string issue_id, string relationship_id)
        {
            return Channel.mc_issue_relationship_delete(username, password, issue_id, relationship_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_relationship_deleteAsync(string username, string password, string issue_id, string relationship_id)
        {
            return Channel.mc_issue_relationship_deleteAsync(username, password, issue_id, relationship_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_issue_attachment_add(string username, string password, string issue_id, string name, string file_type, byte[] content)
        {
            return Channel.mc_issue_attachment_add(username, password, issue_id, name, file_type, content);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_issue_attachment_addAsync(string username, string password, string issue_id, string name, string file_type, byte[] content)
        {
            return Channel.mc_issue_attachment_addAsync(username, password, issue_id, name, file_type, content);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_attachment_delete(string username, string password, string issue_attachment_id)
        {
            return Channel.mc_issue_attachment_delete(username, password, issue_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_attachment_deleteAsync(string username, string password, string issue_attachment_id)
        {
            return Channel.mc_issue_attachment_deleteAsync(username, password, issue_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] mc_issue_attachment_get(string username, string password, string issue_attachment_id)
        {
            return Channel.mc_issue_attachment_get(username, password, issue_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<byte[]> mc_issue_attachment_getAsync(string username, string password, string issue_attachment_id)
        {
            return Channel.mc_issue_attachment_getAsync(username, password, issue_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_add(string username, string password, ProjectData project)
        {
            return Channel.mc_project_add(username, password, project);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_addAsync(string username, string password, ProjectData project)
        {
            return Channel.mc_project_addAsync(username, password, project);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_project_delete(string username, string password, string project_id)
        {
            return Channel.mc_project_delete(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_project_deleteAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_deleteAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_project_update(string username, string password, string project_id, ProjectData project)
        {
            return Channel.mc_project_update(username, password, project_id, project);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_project_updateAsync(string username, string password, string project_id, ProjectData project)
        {
            return Channel.mc_project_updateAsync(username, password, project_id, project);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_get_id_from_name(string username, string password, string project_name)
        {
            return Channel.mc_project_get_id_from_name(username, password, project_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_get_id_from_nameAsync(string username, string password, string project_name)
        {
            return Channel.mc_project_get_id_from_nameAsync(username, password, project_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueData[] mc_project_get_issues(string username, string password, string project_id, string page_number, string per_page)
        {
            return Channel.mc_project_get_issues(username, password, project_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<IssueData[]> mc_project_get_issuesAsync(string username, string password, string project_id, string page_number, string per_page)
        {
            return Channel.mc_project_get_issuesAsync(username, password, project_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueHeaderData[] mc_project_get_issue_headers(string username, string password, string project_id, string page_number, string per_page)
        {
            return Channel.mc_project_get_issue_headers(username, password, project_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<IssueHeaderData[]> mc_project_get_issue_headersAsync(string username, string password, string project_id, string page_number, string per_page)
        {
            return Channel.mc_project_get_issue_headersAsync(username, password, project_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountData[] mc_project_get_users(string username, string password, string project_id, string access)
        {
            return Channel.mc_project_get_users(username, password, project_id, access);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AccountData[]> mc_project_get_usersAsync(string username, string password, string project_id, string access)
        {
            return Channel.mc_project_get_usersAsync(username, password, project_id, access);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectData[] mc_projects_get_user_accessible(string username, string password)
        {
            return Channel.mc_projects_get_user_accessible(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProjectData[]> mc_projects_get_user_accessibleAsync(string username, string password)
        {
            return Channel.mc_projects_get_user_accessibleAsync(username, password);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] mc_project_get_categories(string username, string password, string project_id)
        {
            return Channel.mc_project_get_categories(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string[]> mc_project_get_categoriesAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_categoriesAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_add_category(string username, string password, string project_id, string p_category_name)
        {
            return Channel.mc_project_add_category(username, password, project_id, p_category_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_add_categoryAsync(string username, string password, string project_id, string p_category_name)
        {
            return Channel.mc_project_add_categoryAsync(username, password, project_id, p_category_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_delete_category(string username, string password, string project_id, string p_category_name)
        {
            return Channel.mc_project_delete_category(username, password, project_id, p_category_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_delete_categoryAsync(string username, string password, string project_id, string p_category_name)
        {
            return Channel.mc_project_delete_categoryAsync(username, password, project_id, p_category_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_rename_category_by_name(string username, string password, string project_id, string p_category_name, string p_category_name_new, string p_assigned_to)
        {
            return Channel.mc_project_rename_category_by_name(username, password, project_id, p_category_name, p_category_name_new, p_assigned_to);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_rename_category_by_nameAsync(string username, string password, string project_id, string p_category_name, string p_category_name_new, string p_assigned_to)
        {
            return Channel.mc_project_rename_category_by_nameAsync(username, password, project_id, p_category_name, p_category_name_new, p_assigned_to);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectVersionData[] mc_project_get_versions(string username, string password, string project_id)
        {
            return Channel.mc_project_get_versions(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProjectVersionData[]> mc_project_get_versionsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_versionsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_version_add(string username, string password, ProjectVersionData version)
        {
            return Channel.mc_project_version_add(username, password, version);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_version_addAsync(string username, string password, ProjectVersionData version)
        {
            return Channel.mc_project_version_addAsync(username, password, version);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_project_version_update(string username, string password, string version_id, ProjectVersionData version)
        {
            return Channel.mc_project_version_update(username, password, version_id, version);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_project_version_updateAsync(string username, string password, string version_id, ProjectVersionData version)
        {
            return Channel.mc_project_version_updateAsync(username, password, version_id, version);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_project_version_delete(string username, string password, string version_id)
        {
            return Channel.mc_project_version_delete(username, password, version_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_project_version_deleteAsync(string username, string password, string version_id)
        {
            return Channel.mc_project_version_deleteAsync(username, password, version_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectVersionData[] mc_project_get_released_versions(string username, string password, string project_id)
        {
            return Channel.mc_project_get_released_versions(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProjectVersionData[]> mc_project_get_released_versionsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_released_versionsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectVersionData[] mc_project_get_unreleased_versions(string username, string password, string project_id)
        {
            return Channel.mc_project_get_unreleased_versions(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProjectVersionData[]> mc_project_get_unreleased_versionsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_unreleased_versionsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectAttachmentData[] mc_project_get_attachments(string username, string password, string project_id)
        {
            return Channel.mc_project_get_attachments(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProjectAttachmentData[]> mc_project_get_attachmentsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_attachmentsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomFieldDefinitionData[] mc_project_get_custom_fields(string username, string password, string project_id)
        {
            return Channel.mc_project_get_custom_fields(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<CustomFieldDefinitionData[]> mc_project_get_custom_fieldsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_custom_fieldsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] mc_project_attachment_get(string username, string password, string project_attachment_id)
        {
            return Channel.mc_project_attachment_get(username, password, project_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<byte[]> mc_project_attachment_getAsync(string username, string password, string project_attachment_id)
        {
            return Channel.mc_project_attachment_getAsync(username, password, project_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_project_attachment_add(string username, string password, string project_id, string name, string title, string description, string file_type, byte[] content)
        {
            return Channel.mc_project_attachment_add(username, password, project_id, name, title, description, file_type, content);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_project_attachment_addAsync(string username, string password, string project_id, string name, string title, string description, string file_type, byte[] content)
        {
            return Channel.mc_project_attachment_addAsync(username, password, project_id, name, title, description, file_type, content);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_project_attachment_delete(string username, string password, string project_attachment_id)
        {
            return Channel.mc_project_attachment_delete(username, password, project_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_project_attachment_deleteAsync(string username, string password, string project_attachment_id)
        {
            return Channel.mc_project_attachment_deleteAsync(username, password, project_attachment_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] mc_project_get_all_subprojects(string username, string password, string project_id)
        {
            return Channel.mc_project_get_all_subprojects(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string[]> mc_project_get_all_subprojectsAsync(string username, string password, string project_id)
        {
            return Channel.mc_project_get_all_subprojectsAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilterData[] mc_filter_get(string username, string password, string project_id)
        {
            return Channel.mc_filter_get(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<FilterData[]> mc_filter_getAsync(string username, string password, string project_id)
        {
            return Channel.mc_filter_getAsync(username, password, project_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueData[] mc_filter_get_issues(string username, string password, string project_id, string filter_id, string page_number, string per_page)
        {
            return Channel.mc_filter_get_issues(username, password, project_id, filter_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<IssueData[]> mc_filter_get_issuesAsync(string username, string password, string project_id, string filter_id, string page_number, string per_page)
        {
            return Channel.mc_filter_get_issuesAsync(username, password, project_id, filter_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueHeaderData[] mc_filter_get_issue_headers(string username, string password, string project_id, string filter_id, string page_number, string per_page)
        {
            return Channel.mc_filter_get_issue_headers(username, password, project_id, filter_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<IssueHeaderData[]> mc_filter_get_issue_headersAsync(string username, string password, string project_id, string filter_id, string page_number, string per_page)
        {
            return Channel.mc_filter_get_issue_headersAsync(username, password, project_id, filter_id, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_config_get_string(string username, string password, string config_var)
        {
            return Channel.mc_config_get_string(username, password, config_var);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_config_get_stringAsync(string username, string password, string config_var)
        {
            return Channel.mc_config_get_stringAsync(username, password, config_var);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_issue_checkin(string username, string password, string issue_id, string comment, bool @fixed)
        {
            return Channel.mc_issue_checkin(username, password, issue_id, comment, @fixed);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_issue_checkinAsync(string username, string password, string issue_id, string comment, bool @fixed)
        {
            return Channel.mc_issue_checkinAsync(username, password, issue_id, comment, @fixed);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_user_pref_get_pref(string username, string password, string project_id, string pref_name)
        {
            return Channel.mc_user_pref_get_pref(username, password, project_id, pref_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_user_pref_get_prefAsync(string username, string password, string project_id, string pref_name)
        {
            return Channel.mc_user_pref_get_prefAsync(username, password, project_id, pref_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProfileDataSearchResult mc_user_profiles_get_all(string username, string password, string page_number, string per_page)
        {
            return Channel.mc_user_profiles_get_all(username, password, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ProfileDataSearchResult> mc_user_profiles_get_allAsync(string username, string password, string page_number, string per_page)
        {
            return Channel.mc_user_profiles_get_allAsync(username, password, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TagDataSearchResult mc_tag_get_all(string username, string password, string page_number, string per_page)
        {
            return Channel.mc_tag_get_all(username, password, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<TagDataSearchResult> mc_tag_get_allAsync(string username, string password, string page_number, string per_page)
        {
            return Channel.mc_tag_get_allAsync(username, password, page_number, per_page);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string mc_tag_add(string username, string password, TagData tag)
        {
            return Channel.mc_tag_add(username, password, tag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> mc_tag_addAsync(string username, string password, TagData tag)
        {
            return Channel.mc_tag_addAsync(username, password, tag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool mc_tag_delete(string username, string password, string tag_id)
        {
            return Channel.mc_tag_delete(username, password, tag_id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> mc_tag_deleteAsync(string username, string password, string tag_id)
        {
            return Channel.mc_tag_deleteAsync(username, password, tag_id);
        }
    }
}
