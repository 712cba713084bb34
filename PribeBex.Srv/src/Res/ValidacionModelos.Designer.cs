namespace PribeBex.Srv.Res;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class ValidacionModelos {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal ValidacionModelos() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                    "PribeBex.Srv.Res.ValidacionModelos", typeof(ValidacionModelos).Assembly);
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
    
    public static string AlertInfoContrasenaOk {
        get {
            return ResourceManager.GetString("AlertInfoContrasenaOk", resourceCulture);
        }
    }
    
    public static string AlertInfoCuentaActivadaOk {
        get {
            return ResourceManager.GetString("AlertInfoCuentaActivadaOk", resourceCulture);
        }
    }
    
    public static string AlertMensajeErrorGeneral {
        get {
            return ResourceManager.GetString("AlertMensajeErrorGeneral", resourceCulture);
        }
    }
    
    public static string EditarDatosUsuarioTitulo {
        get {
            return ResourceManager.GetString("EditarDatosUsuarioTitulo", resourceCulture);
        }
    }
    
    public static string EmailConfirmedSuccess {
        get {
            return ResourceManager.GetString("EmailConfirmedSuccess", resourceCulture);
        }
    }
    
    public static string EmailDefaultSubject {
        get {
            return ResourceManager.GetString("EmailDefaultSubject", resourceCulture);
        }
    }
    
    public static string EmailNuevoUsuarioCreado {
        get {
            return ResourceManager.GetString("EmailNuevoUsuarioCreado", resourceCulture);
        }
    }
    
    public static string EmailNuevoUsuarioCreadoSubject {
        get {
            return ResourceManager.GetString("EmailNuevoUsuarioCreadoSubject", resourceCulture);
        }
    }
    
    public static string EMailResetPassword {
        get {
            return ResourceManager.GetString("EMailResetPassword", resourceCulture);
        }
    }
    
    public static string EmailRestablecerContrasena {
        get {
            return ResourceManager.GetString("EmailRestablecerContrasena", resourceCulture);
        }
    }
    
    public static string EmailRestablecerContrasenaSubject {
        get {
            return ResourceManager.GetString("EmailRestablecerContrasenaSubject", resourceCulture);
        }
    }
    
    public static string InvalidEmail {
        get {
            return ResourceManager.GetString("InvalidEmail", resourceCulture);
        }
    }
    
    public static string LengthTextF {
        get {
            return ResourceManager.GetString("LengthTextF", resourceCulture);
        }
    }
    
    public static string PasswordMismatch {
        get {
            return ResourceManager.GetString("PasswordMismatch", resourceCulture);
        }
    }
    
    public static string Required {
        get {
            return ResourceManager.GetString("Required", resourceCulture);
        }
    }
    
    public static string RequiredEmail {
        get {
            return ResourceManager.GetString("RequiredEmail", resourceCulture);
        }
    }
    
    public static string RequiredPassword {
        get {
            return ResourceManager.GetString("RequiredPassword", resourceCulture);
        }
    }
    
    public static string SolicitarRestablecerContrasenaError {
        get {
            return ResourceManager.GetString("SolicitarRestablecerContrasenaError", resourceCulture);
        }
    }
    
    public static string SolicitarRestablecerContrasenaOk {
        get {
            return ResourceManager.GetString("SolicitarRestablecerContrasenaOk", resourceCulture);
        }
    }
    
    public static string SolicitarRestablecerContrasenaTitulo {
        get {
            return ResourceManager.GetString("SolicitarRestablecerContrasenaTitulo", resourceCulture);
        }
    }
}
