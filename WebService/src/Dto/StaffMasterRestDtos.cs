/*
 * Defines the JSON bodies for the staff master screen. An initialize response carries job choices
 * and permission flags, and a load response describes one staff row. There are create, update and
 * remove pairs, a QR label sheet pair, a CSV import pair, and the account operations: create,
 * login ID change, secret change, role change, unlock and role list. Each property is bound to a
 * fixed key through Newtonsoft JsonProperty, so renaming a C# property leaves the wire format
 * unchanged, but editing a key string changes it. Only the QR label sheet pair uses snake_case
 * keys; every other key is camelCase, and both styles must stay as they are.
 */
using Newtonsoft.Json;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// Initialization payload: JobMasters lists the selectable jobs, and the Can* booleans are
    /// separate per-action and per-field flags, with view and update kept apart for the
    /// confirm-secret, is-confirm and is-approval fields.
    /// </summary>
    public class StaffMasterSettingsInitializeRestOutDto
    {
        [JsonProperty("jobMasters")]
        public JoMasterItem[] JobMasters { get; set; }

        [JsonProperty("careNoteOption")]
        public CareNoteOptionKind CareNoteOption { get; set; }

        [JsonProperty("canView")]
        public bool CanView { get; set; }

        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }

        [JsonProperty("canUpdate")]
        public bool CanUpdate { get; set; }

        [JsonProperty("canRemove")]
        public bool CanRemove { get; set; }

        [JsonProperty("canNameFieldUpdate")]
        public bool CanNameFieldUpdate { get; set; }

        [JsonProperty("canJobFieldUpdate")]
        public bool CanJobFieldUpdate { get; set; }

        [JsonProperty("canConfirmSecretFieldView")]
        public bool CanConfirmSecretFieldView { get; set; }

        [JsonProperty("canConfirmSecretFieldUpdate")]
        public bool CanConfirmSecretFieldUpdate { get; set; }

        [JsonProperty("canIsConfirmFieldView")]
        public bool CanIsConfirmFieldView { get; set; }

        [JsonProperty("canIsConfirmFieldUpdate")]
        public bool CanIsConfirmFieldUpdate { get; set; }

        [JsonProperty("canIsApprovalFieldView")]
        public bool CanIsApprovalFieldView { get; set; }

        [JsonProperty("canIsApprovalFieldUpdate")]
        public bool CanIsApprovalFieldUpdate { get; set; }

        [JsonProperty("canAccountCreate")]
        public bool CanAccountCreate { get; set; }

        [JsonProperty("canAccountLoginIdChange")]
        public bool CanAccountLoginIdChange { get; set; }

        [JsonProperty("canAccountSecretChange")]
        public bool CanAccountSecretChange { get; set; }

        [JsonProperty("canAccountRoleChange")]
        public bool CanAccountRoleChange { get; set; }

        [JsonProperty("canAccountLoginUnlock")]
        public bool CanAccountLoginUnlock { get; set; }

        [JsonProperty("enabledStaffAccountFuture")]
        public bool EnabledStaffAccountFuture { get; set; }

        [JsonProperty("enableManyRole")]
        public bool EnableManyRole { get; set; }

        public class JoMasterItem
        {
            [JsonProperty("jobMasterRowNo")]
            public long JobMasterRowNo { get; set; }

            [JsonProperty("jobName")]
            public string JobName { get; set; }

            /// <summary>
            /// The public parameterless constructor lets Newtonsoft create the item and fill it
            /// through the setters, while the two-argument constructor is for building items in
            /// code.
            /// </summary>
            public JoMasterItem() { }
            public JoMasterItem(
                long jobMasterRowNo,
                string jobName)
            {
                this.JobMasterRowNo = jobMasterRowNo;
                this.JobName = jobName;
            }
        }
    }

    /// <summary>
    /// One staff row as loaded. Account here is a nullable bool, but the create request uses the
    /// same key, account, for an object holding a login ID, a secret and role IDs, so that key has
    /// a different shape in each direction.
    /// </summary>
    public class StaffMasterSettingsLoadRestOutDto
    {
        [JsonProperty("rowNo")]
        public long RowNo { get; set; }

        [JsonProperty("staffId")]
        public Guid StaffId { get; set; }

        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; }

        [JsonProperty("localId")]
        public string LocalId { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastNamePhonetic")]
        public string LastNamePhonetic { get; set; }

        [JsonProperty("firstNamePhonetic")]
        public string FirstNamePhonetic { get; set; }

        /// <summary>
        /// Nullable, so a staff row can be sent without a job row number; JobName is a separate
        /// string and this class does not fill it from JobRowNo.
        /// </summary>
        [JsonProperty("jobRowNo")]
        public long? JobRowNo { get; set; }

        [JsonProperty("jobName")]
        public string JobName { get; set; }

        [JsonProperty("confirmSecret")]
        public string ConfirmSecret { get; set; }

        [JsonProperty("isConfirm")]
        public bool IsConfirm { get; set; }

        [JsonProperty("isApproval")]
        public bool IsApproval { get; set; }

        /// <summary>
        /// As a bool? this serializes as true, false or null, so client code has to treat null
        /// apart from false.
        /// </summary>
        [JsonProperty("account")]
        public bool? Account { get; set; }

        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        [JsonProperty("authFailedLocked")]
        public bool AuthFailedLocked { get; set; }

        /// <summary>
        /// Starting as an empty array means a newly built object serializes roles as [] rather than
        /// null, and a roles key that is absent on deserialization leaves it empty.
        /// </summary>
        [JsonProperty("roles")]
        public StaffMasterSettingsLoadRestRole[] Roles { get; set; } = new StaffMasterSettingsLoadRestRole[] { };

        /// <summary>
        /// Has the same id/name shape and string.Empty default as StaffMasterAccountRolesRestItem,
        /// but is a separate type, so changes to one do not reach the other.
        /// </summary>
        public class StaffMasterSettingsLoadRestRole
        {
            [JsonProperty("id")]
            public Guid Id { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; } = string.Empty;
        }
    }

    /// <summary>
    /// Create request: it carries no staff ID or row number, which come back in the create
    /// response, and it adds a nested account block that may be null.
    /// </summary>
    public class StaffMasterSettingsCreateRestInDto
    {
        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastNamePhonetic")]
        public string LastNamePhonetic { get; set; }

        [JsonProperty("firstNamePhonetic")]
        public string FirstNamePhonetic { get; set; }

        [JsonProperty("jobRowNo")]
        public long? JobRowNo { get; set; }

        [JsonProperty("confirmSecret")]
        public string ConfirmSecret { get; set; }

        [JsonProperty("isConfirm")]
        public bool IsConfirm { get; set; }

        [JsonProperty("isApproval")]
        public bool IsApproval { get; set; }

        [JsonProperty("account")]
        public StaffMasterSettingsCreateAccountRestItem Account { get; set; }
    }

    /// <summary>
    /// Account block nested in the create request; StaffMasterAccountCrateRestInDto uses the same
    /// three keys and the same RoleIds default.
    /// </summary>
    public class StaffMasterSettingsCreateAccountRestItem
    {
        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        [JsonProperty("secret")]
        public string Secret { get; set; }

        /// <summary>
        /// Defaults to an empty array, so a request without roleIds deserializes to zero roles
        /// rather than null.
        /// </summary>
        [JsonProperty("roleIds")]
        public Guid[] RoleIds { get; set; } = new Guid[] { };
    }

    /// <summary>
    /// The Message property is bound to the key userMessage, so search by the key when tracing
    /// client use. StaffId and StaffRowNo are nullable and stay null unless set, and
    /// FailedCreateAccount reports the account step apart from IsSuccess.
    /// </summary>
    public class StaffMasterSettingsCreateRestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string Message { get; set; }

        [JsonProperty("staffId")]
        public Guid? StaffId { get; set; }

        [JsonProperty("staffRowNo")]
        public long? StaffRowNo { get; set; }

        [JsonProperty("failedCreateAccount")]
        public bool FailedCreateAccount { get; set; }
    }

    /// <summary>
    /// Same fields and keys as the create request minus the account block; account data travels in
    /// the StaffMasterAccount* DTOs instead.
    /// </summary>
    public class StaffMasterSettingsUpdateRestInDto
    {
        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastNamePhonetic")]
        public string LastNamePhonetic { get; set; }

        [JsonProperty("firstNamePhonetic")]
        public string FirstNamePhonetic { get; set; }

        [JsonProperty("jobRowNo")]
        public long? JobRowNo { get; set; }

        [JsonProperty("confirmSecret")]
        public string ConfirmSecret { get; set; }

        [JsonProperty("isConfirm")]
        public bool IsConfirm { get; set; }

        [JsonProperty("isApproval")]
        public bool IsApproval { get; set; }
    }

    public class StaffMasterSettingsUpdateRestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Has no fields and deserializes from any object body, so nothing in the body identifies the
    /// staff row to remove.
    /// </summary>
    public class StaffMasterSettingsRemoveRestInDto
    {
    }

    public class StaffMasterSettingsRemoveRestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string Message { get; set; }
    }


    /// <summary>
    /// Margins are whole millimetres held as int. StaffRowNoes, under the key staff_row_no_list,
    /// has no default and is null when the key is missing.
    /// </summary>
    public class StaffQrLabelSheetCreateRequestDto
    {
        [JsonProperty("label_sheet_type")]
        public int LabelSheetType { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("start_index_from_one")]
        public int StartIndexFromOne { get; set; }

        [JsonProperty("left_margin_offset_mm")]
        public int LeftMarginOffsetMm { get; set; }

        [JsonProperty("top_margin_offset_mm")]
        public int TopMarginOffsetMm { get; set; }

        [JsonProperty("staff_row_no_list")]
        public long[] StaffRowNoes { get; set; }
    }

    /// <summary>
    /// Response to the label sheet request; PdfBase64 holds the generated PDF as a Base64 string
    /// for the client to decode.
    /// </summary>
    public class StaffQrLabelSheetCreateResponseDto
    {
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("pdf_base64")]
        public string PdfBase64 { get; set; }
    }


    /// <summary>
    /// One raw CSV line per request. The response returns a string array under userMessages instead
    /// of a single userMessage, so several messages can come back for one line.
    /// </summary>
    public class StaffMasterCsvImportRestInDto
    {
        [JsonProperty("lineRawString")]
        public string LineRawString { get; set; }
    }

    public class StaffMasterCsvImportRestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Has no default, so it stays null unless set.
        /// </summary>
        [JsonProperty("userMessages")]
        public string[] Messages { get; set; }
    }


    public class StaffMasterAccountCrateRestInDto
    {
        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        [JsonProperty("secret")]
        public string Secret { get; set; }

        [JsonProperty("roleIds")]
        public Guid[] RoleIds { get; set; } = new Guid[] { };
    }

    public class StaffMasterAccountCrateRestOutDto
    {
    }

    /// <summary>
    /// Defaults to string.Empty, so an absent afterLoginId key gives "" rather than null;
    /// AfterSecret in the next class behaves the same way.
    /// </summary>
    public class StaffMasterAccountChangeLoginIdRestInDto
    {
        [JsonProperty("afterLoginId")]
        public string AfterLoginId { get; set; } = string.Empty;
    }

    public class StaffMasterAccountChangeLoginIdRestOutDto
    {
    }

    public class StaffMasterAccountChangeSecretRestInDto
    {
        [JsonProperty("afterSecret")]
        public string AfterSecret { get; set; } = string.Empty;
    }

    public class StaffMasterAccountChangeSecretRestOutDto
    {
    }

    /// <summary>
    /// Defaults to an empty array, like the other RoleIds properties in this file.
    /// </summary>
    public class StaffMasterAccountChangeRoleRestInDto
    {
        [JsonProperty("roleIds")]
        public Guid[] RoleIds { get; set; } = new Guid[] { };
    }

    public class StaffMasterAccountChangeRoleRestOutDto
    {
    }


    /// <summary>
    /// The unlock request and response carry no fields and serialize as {}, like the other empty
    /// account DTOs here.
    /// </summary>
    public class StaffMasterAccountUnlockLoginRestInDto
    {
    }

    public class StaffMasterAccountUnlockLoginRestOutDto
    {
    }

    /// <summary>
    /// Roles defaults to an empty array, so an empty result serializes as [] rather than null.
    /// </summary>
    public class StaffMasterAccountRolesRestOutDto
    {
        [JsonProperty("roles")]
        public StaffMasterAccountRolesRestItem[] Roles { get; set; } = new StaffMasterAccountRolesRestItem[] { };
    }

    public class StaffMasterAccountRolesRestItem
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;
    }
}
