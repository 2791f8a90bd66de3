using System;
using System.Collections.Generic;
using BaseApplication.Interface.App;
using BaseApplication.Interface.Commanding;
using BaseApplication.Interface.Validation;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Tests of the view model base, its validators and commands.
    /// </summary>
    public class BaseApplicationTests
    {
        /// <summary>
        /// A view model with two required properties.
        /// </summary>
        private class LoginVm : ViewModelBase
        {
            /// <summary>
            /// Initializes a new instance of the LoginVm class.
            /// </summary>
            public LoginVm()
            {
                PropertyValidators.Add(new PropertyValidator<LoginVm>(this, "Email", new List<Func<LoginVm, string>> { x => string.IsNullOrEmpty(x.Email) ? "Email is required" : string.Empty }));
                PropertyValidators.Add(new PropertyValidator<LoginVm>(this, "Password", new List<Func<LoginVm, string>> { x => string.IsNullOrEmpty(x.Password) ? "Password is required" : string.Empty }));
            }

            /// <summary>
            /// Gets or sets the email.
            /// </summary>
            public string Email { get; set; }

            /// <summary>
            /// Gets or sets the password.
            /// </summary>
            public string Password { get; set; }
        }

        [Fact]
        public void FailingPropertiesGiveTheirMessagesAndAreListedInErrorUntilValid()
        {
            var vm = new LoginVm();

            Assert.Equal("Email is required", vm["Email"]);
            Assert.Equal("Password is required", vm["Password"]);
            Assert.Equal("Email, Password", vm.Error);
            Assert.Equal(string.Empty, vm["Unvalidated"]);

            vm.Email = "user@example.com";
            Assert.Equal(string.Empty, vm["Email"]);
            Assert.Equal("Password", vm.Error);

            vm.Password = "secret";
            Assert.Equal(string.Empty, vm["Password"]);
            Assert.Equal(string.Empty, vm.Error);

            // A blank result means no error, as for string.Empty.
            vm.PropertyValidators.Add(new PropertyValidator<LoginVm>(vm, "Email", new List<Func<LoginVm, string>> { x => null }));
            Assert.Equal(string.Empty, vm["Email"]);
        }

        [Fact]
        public void CommandRunsOnlyWhileItCanExecute()
        {
            bool allowed = false;
            int runs = 0;
            var command = new DelegateCommand(() => runs++, () => allowed);

            command.Execute(null);
            Assert.Equal(0, runs);

            allowed = true;
            command.Execute(null);
            Assert.Equal(1, runs);
        }
    }
}
