/*
 * Gathers export state and turns object properties into typed fields. StateDictionary keeps raw
 * pointers to native maps, a warning list and a shared-coordinate matrix beside the Revit
 * document, geometry options and export flags, and it reaches FreeNative both on Dispose and on
 * finalization. PropertyAttribute owns one native property attribute holder. FieldsProperties
 * lists, once per runtime type, the readable properties whose values map to native data types.
 */
namespace MidaNo {
  using System;
  using System.Runtime.InteropServices;
  using System.Reflection;
  using System.Collections.Generic;
  internal partial class StateDictionary : global::System.IDisposable {
    /// <summary>
    /// These are raw pointers into native memory that the garbage collector neither tracks nor
    /// frees, so the class has both Dispose and a finalizer.
    /// </summary>
    private unsafe global::std.MaterialIdMap* m_materials_by_id;
    private unsafe global::std.MaterialHandle* m_blank_material;
    private unsafe global::MidaNo.RevitWarnings* m_warnings;
    private unsafe global::std.InstanceIdMap* m_instances_by_id;
    private unsafe global::std.DataIdMap* m_data_by_id;
    private unsafe global::std.NamedDataIdMap* m_named_data_by_id;
    private unsafe global::LcNwcPropertyAttribute* m_empty_property;
    private unsafe global::std.UrlIdMap* m_url_by_id;
    private unsafe global::LcNwcURLAttribute* m_empty_url_attribute;
    private unsafe global::std.ViewList* m_views;
    private unsafe global::std.ViewFolderList* m_view_folders;
    private Autodesk.Revit.Geometry.Options m_geo_detail;
    private Autodesk.Revit.Document m_document;
    private FieldsProperties m_fields_properties;
    /// <summary>
    /// Keyed by any object. CachePropertyAttribute hands out this same dictionary, so entries added
    /// by callers stay here.
    /// </summary>
    private global::System.Collections.Generic.Dictionary<object, PropertyAttribute> m_dic_property_attribute;
    private bool m_export_element_params;
    private bool m_export_element_ids;
    private bool m_export_element_subparams;
    private bool m_find_missing_materials;
    private bool m_use_shared_coordinates;
    private bool m_export_element_generic_properties;
    private bool m_export_urls;
    /// <summary>
    /// Destination of the SharedCoordinateTransform setter, which copies into this storage. The
    /// pointer must already be set before that setter runs.
    /// </summary>
    private unsafe global::LcLMatrix4f* m_shared_coordinate_transform;
    private global::eExtractSection m_extract_section;
    private void ReleaseNative() {
      this.FreeNative();
    }
    ~StateDictionary() {
      this.Dispose(false);
    }
    public Autodesk.Revit.Geometry.Options Detail {
      get {
        return this.m_geo_detail;
      }
    }
    public Autodesk.Revit.Document Document {
      get {
        return this.m_document;
      }
    }
    public bool ExportElementParams {
    // U1 marshals the bool as a single byte, as in the getters that follow.
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_export_element_params;
      }
    }
    public bool ExportElementIds {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_export_element_ids;
      }
    }
    public bool ExportElementSubparams {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_export_element_subparams;
      }
    }
    public bool FindMissingMaterials {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_find_missing_materials;
      }
    }
    public bool UseSharedCoordinates {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_use_shared_coordinates;
      }
    }
    public bool ExportElementGenericProperties {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_export_element_generic_properties;
      }
    }
    public bool ExportURLs {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        return this.m_export_urls;
      }
    }
    public unsafe global::LcLMatrix4f* SharedCoordinateTransform {
      // The field pointer itself never changes. The value is passed to CopyMatrix as the source,
      // the same way LcLMatrix4f.Assign does it.
      set {
        global::Module1.CopyMatrix(this.m_shared_coordinate_transform, value);
      }
    }
    public global::eExtractSection ExtractSection {
      get {
        return this.m_extract_section;
      }
    }
    public FieldsProperties GetFieldsProperties {
      get {
        return this.m_fields_properties;
      }
    }
    public global::System.Collections.Generic.Dictionary<object, PropertyAttribute> CachePropertyAttribute {
      get {
        return this.m_dic_property_attribute;
      }
    }
    public unsafe global::MidaNo.RevitWarnings* Warnings() {
      return this.m_warnings;
    }
    public unsafe void AddWarning(global::std.WarningRecord* warning, int elem_id) {
      global::Module1.RevitWarningsAdd(this.m_warnings, warning, elem_id);
    }
    /// <summary>
    /// Converts the value 1 with feet as the source unit and the file units as the target. The
    /// result is the factor that turns a length in feet into file units; with metres as the file
    /// units it would be 0.3048.
    /// </summary>
    public static double ScaleForFileUnits() {
      global::LtNwcLinearUnits__tag file_units = global::MidaNo.StateDictionary.FileUnits();
      return global::Module1.LiNwcSceneConvertLinearUnit(1, global::LtNwcLinearUnits__tag.LI_NWC_LINEAR_UNITS_FEET, file_units);
    }
    public static unsafe char* FileUnitsAbbreviation() {
      global::LtNwcLinearUnits__tag file_units = global::MidaNo.StateDictionary.FileUnits();
      return global::Module1.LiNwcSceneGetLinearUnitAbbreviation(file_units);
    }
    /// <summary>
    /// Both branches end in FreeNative, the explicit one by way of ReleaseNative. Native memory is
    /// therefore freed whether cleanup comes from Dispose or from the finalizer.
    /// </summary>
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        this.ReleaseNative();
      }
      else {
        this.FreeNative();
      }
    }
    public void Dispose() {
      this.Dispose(true);
      // After an explicit Dispose, the finalizer would otherwise reach FreeNative a second time,
      // so finalization is switched off here.
      global::System.GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Owns one native property attribute. It is an 8-byte holder from Module1.@new whose only slot
  /// is the handle returned by LiNwcPropertyAttributeCreate.
  /// </summary>
  internal class PropertyAttribute : global::System.IDisposable {
    private unsafe global::LcNwcPropertyAttribute* data;
    public unsafe PropertyAttribute() {
      // Eight bytes is the size of the holder struct, which holds only the handle pointer.
      global::LcNwcPropertyAttribute* native = (global::LcNwcPropertyAttribute*)global::Module1.@new(8u);
      // Stays true until creation succeeds. If LiNwcPropertyAttributeCreate throws, the finally
      // block frees the holder and the exception leaves the constructor with data unset.
      bool release = true;
      try {
        // When allocation returns null, no handle is written and data ends up null, a case that
        // FreeNative and Dispose both skip.
        if (native != null) {
          *(global::LcNwcAttribute__Handle**)native = (global::LcNwcAttribute__Handle*)global::Module1.LiNwcPropertyAttributeCreate();
        }
        release = false;
      }
      finally {
        if (release) {
          global::Module1.delete((void*)native);
        }
      }
      this.data = native;
    }
    ~PropertyAttribute() {
      this.Dispose(false);
    }
    private unsafe void FreeNative() {
      global::LcNwcPropertyAttribute* native = this.data;
      if (native != null) {
        global::Module1.LiNwcAttributeDestroy(*(global::LcNwcAttribute__Handle**)native);
        global::Module1.delete((void*)native);
      }
    }
    /// <summary>
    /// The pointer stays owned by this object, and it points at freed memory once the object is
    /// disposed or finalized.
    /// </summary>
    public unsafe global::LcNwcPropertyAttribute* Attribute {
      get {
        return this.data;
      }
    }
    /// <summary>
    /// The explicit path hands the holder to Module1.Destruct. The finalizer path destroys the
    /// handle itself through FreeNative. Both then free the holder with delete.
    /// </summary>
    protected virtual unsafe void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        global::LcNwcPropertyAttribute* native = this.data;
        if (native != null) {
          global::Module1.Destruct(native);
          global::Module1.delete((void*)native);
        }
      }
      else {
        this.FreeNative();
      }
    }
    public void Dispose() {
      this.Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
  }
  internal unsafe class Field {
    public string m_name;
    public global::System.Reflection.MethodInfo m_method;
    public global::LtNwcDataType__tag m_type;
  }
  internal class FieldsProperties {
    private readonly global::System.Collections.Generic.Dictionary<global::System.Type, global::System.Collections.Generic.List<global::MidaNo.Field>> m_cache = new global::System.Collections.Generic.Dictionary<global::System.Type, global::System.Collections.Generic.List<global::MidaNo.Field>>();
    /// <summary>
    /// A null instance throws NullReferenceException, because GetType is called on it. The list is
    /// stored in the cache before AddFields fills it, so every later call for the same type returns
    /// that same List object.
    /// </summary>
    public global::System.Collections.Generic.List<MidaNo.Field> GetFields(object instance) {
      global::System.Collections.Generic.List<MidaNo.Field> list = null;
      global::System.Type type = instance.GetType();
      if (!this.m_cache.TryGetValue(type, out list)) {
        list = new global::System.Collections.Generic.List<MidaNo.Field>();
        this.m_cache.Add(type, list);
        this.AddFields(type, list);
      }
      return list;
    }
    /// <summary>
    /// Keeps public instance getters that take no parameters and maps each property type to a tag.
    /// For example, a string Name gets LI_NWC_DATA_WSTRING, a float property is skipped, and a
    /// property of any class type other than string is kept with LI_NWC_DATA_NONE.
    /// </summary>
    private void AddFields(global::System.Type type, global::System.Collections.Generic.List<MidaNo.Field> into) {
      global::System.Reflection.PropertyInfo[] properties = type.GetProperties();
      int count = ((properties != null) ? properties.Length : 0);
      for (int index = 0; index != count; index++) {
        global::System.Reflection.PropertyInfo propertyInfo = properties[index];
        global::System.Reflection.MethodInfo methodInfo = propertyInfo.GetGetMethod();
        global::System.Reflection.ParameterInfo[] parameters = (methodInfo == null) ? null : methodInfo.GetParameters();
        // GetProperties also returns static properties, and a property with a non-public getter
        // gives a null methodInfo, so both drop out here.
        if (methodInfo != null && !methodInfo.IsStatic && methodInfo.IsPublic && !methodInfo.IsAbstract) {
          if (parameters == null || parameters.Length == 0) {
            global::LtNwcDataType__tag tag = global::LtNwcDataType__tag.LI_NWC_DATA_NONE;
            global::System.Type propertyType = propertyInfo.PropertyType;
            if (propertyType == typeof(bool)) {
              tag = global::LtNwcDataType__tag.LI_NWC_DATA_BOOL;
            }
            else if (propertyType == typeof(int)) {
              tag = global::LtNwcDataType__tag.LI_NWC_DATA_INT32;
            }
            else if (propertyType == typeof(double)) {
              tag = global::LtNwcDataType__tag.LI_NWC_DATA_DOUBLE;
            }
            else if (propertyType == typeof(string)) {
              tag = global::LtNwcDataType__tag.LI_NWC_DATA_WSTRING;
            }
            else if (!propertyType.IsClass) {
              global::System.Type baseType = propertyType.BaseType;
              if (baseType == null || baseType != typeof(global::System.Enum)) {
                continue;
              }
              tag = global::LtNwcDataType__tag.LI_NWC_DATA_ENUM;
            }
            if (propertyInfo.Name != "IsReadOnly" && propertyInfo.Name != "Pinned") {
              global::MidaNo.Field field = new global::MidaNo.Field() {m_name = propertyInfo.Name, m_method = methodInfo, m_type = tag
              };
              into.Add(field);
            }
          }
        }
      }
    }
  }
}
