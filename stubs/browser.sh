#!/bin/sh
# Stand-in for the web browser (used through xdg-open / $BROWSER): records the address it is given.
echo "$@" >> /tmp/browser.log
