# Stand-in package of the maker's alabs-common library (see pam/variable_manager.py).
