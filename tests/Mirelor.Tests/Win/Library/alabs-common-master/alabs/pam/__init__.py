# Stand-in package of the maker's alabs-common library (see variable_manager.py).
