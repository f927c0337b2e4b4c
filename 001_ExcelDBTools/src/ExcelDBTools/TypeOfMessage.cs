/*
 * Names the three kinds a message can be: success, warning or error.
 */
namespace ExcelDBTools {
    
    public enum TypeOfMessage {
        Success,
        Warning,
        Error
    }
}
