namespace PribeBex.Srv.Res;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class Texto {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal Texto() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                    "PribeBex.Srv.Res.Texto", typeof(Texto).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    public static string AgregarUsuarioErrorTitulo {
        get {
            return ResourceManager.GetString("AgregarUsuarioErrorTitulo", resourceCulture);
        }
    }
    
    public static string AlertError {
        get {
            return ResourceManager.GetString("AlertError", resourceCulture);
        }
    }
    
    public static string AlertInfoContrasenaCambiadaOk {
        get {
            return ResourceManager.GetString("AlertInfoContrasenaCambiadaOk", resourceCulture);
        }
    }
    
    public static string AlertInfoDatosPersonalesCambiadosOk {
        get {
            return ResourceManager.GetString("AlertInfoDatosPersonalesCambiadosOk", resourceCulture);
        }
    }
    
    public static string AlertInfoRolesCambiadosOk {
        get {
            return ResourceManager.GetString("AlertInfoRolesCambiadosOk", resourceCulture);
        }
    }
    
    public static string AlertInfoUsuarioCreadoOk {
        get {
            return ResourceManager.GetString("AlertInfoUsuarioCreadoOk", resourceCulture);
        }
    }
    
    public static string ApiResourceApiDisplayName {
        get {
            return ResourceManager.GetString("ApiResourceApiDisplayName", resourceCulture);
        }
    }
    
    public static string ApiResourceApiInHouseDisplayName {
        get {
            return ResourceManager.GetString("ApiResourceApiInHouseDisplayName", resourceCulture);
        }
    }
    
    public static string ApiResourceApiIpnDisplayName {
        get {
            return ResourceManager.GetString("ApiResourceApiIpnDisplayName", resourceCulture);
        }
    }
    
    public static string CampoApellidoLabel {
        get {
            return ResourceManager.GetString("CampoApellidoLabel", resourceCulture);
        }
    }
    
    public static string CampoContrasenaLabel {
        get {
            return ResourceManager.GetString("CampoContrasenaLabel", resourceCulture);
        }
    }
    
    public static string CampoEmailLabel {
        get {
            return ResourceManager.GetString("CampoEmailLabel", resourceCulture);
        }
    }
    
    public static string CampoEmailPrompt {
        get {
            return ResourceManager.GetString("CampoEmailPrompt", resourceCulture);
        }
    }
    
    public static string CampoNombreLabel {
        get {
            return ResourceManager.GetString("CampoNombreLabel", resourceCulture);
        }
    }
    
    public static string CampoNuevaContrasenaLabel {
        get {
            return ResourceManager.GetString("CampoNuevaContrasenaLabel", resourceCulture);
        }
    }
    
    public static string CampoRepetirContrasenaLabel {
        get {
            return ResourceManager.GetString("CampoRepetirContrasenaLabel", resourceCulture);
        }
    }
    
    public static string CampoRepetirNuevaContrasenaLabel {
        get {
            return ResourceManager.GetString("CampoRepetirNuevaContrasenaLabel", resourceCulture);
        }
    }
    
    public static string CampoRolAdmin {
        get {
            return ResourceManager.GetString("CampoRolAdmin", resourceCulture);
        }
    }
    
    public static string CampoRolCliente {
        get {
            return ResourceManager.GetString("CampoRolCliente", resourceCulture);
        }
    }
    
    public static string CampoRolDistribuidor {
        get {
            return ResourceManager.GetString("CampoRolDistribuidor", resourceCulture);
        }
    }
    
    public static string CampoRolTecnico {
        get {
            return ResourceManager.GetString("CampoRolTecnico", resourceCulture);
        }
    }
    
    public static string CampoRolUsuario {
        get {
            return ResourceManager.GetString("CampoRolUsuario", resourceCulture);
        }
    }
    
    public static string IdentityResourceOpenIdDisplayName {
        get {
            return ResourceManager.GetString("IdentityResourceOpenIdDisplayName", resourceCulture);
        }
    }
    
    public static string IdentityResourceProfileDisplayName {
        get {
            return ResourceManager.GetString("IdentityResourceProfileDisplayName", resourceCulture);
        }
    }
    
    public static string IdentityResourcesRoleDisplayName {
        get {
            return ResourceManager.GetString("IdentityResourcesRoleDisplayName", resourceCulture);
        }
    }
    
    public static string TransaccionRealizadaConExito {
        get {
            return ResourceManager.GetString("TransaccionRealizadaConExito", resourceCulture);
        }
    }
    
    public static string ViewAccessDeniedTitle {
        get {
            return ResourceManager.GetString("ViewAccessDeniedTitle", resourceCulture);
        }
    }
}
