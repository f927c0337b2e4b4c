namespace ExcelDBTools {
    
    /// <summary>
    /// Checks the text entered in an InputBox; returns the error message to show, or "" when the
    /// text is valid.
    /// </summary>
    public delegate string InputBoxValidation(string value);
}
