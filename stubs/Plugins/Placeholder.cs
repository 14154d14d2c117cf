// Stand-ins for EZ GUI and iTween; see README.
