namespace ExcelDBTools {
    
    /// <summary>
    /// Takes an error message string and returns a string; the shown code defines only this
    /// signature, not its callers.
    /// </summary>
    public delegate string InputBoxValidation(string errorMessage);
}
