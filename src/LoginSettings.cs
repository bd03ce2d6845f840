namespace IxreNo
{
    /// <summary>
    /// The credentials entered in LoginForm.
    /// </summary>
    class LoginSettings
    {
        public string userEmail;
        public string userPassword;
    }
}
